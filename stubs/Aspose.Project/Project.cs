// Replacement for the Aspose.Project library written for this project: reads the task list of a Microsoft Project XML (MSPDI) file given under the .mpp name; a real binary .mpp file is not read.
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Aspose.Project
{
	public class DateRange
	{
	}

	public class MPPFile
	{
		public MPPFile(string fileName)
		{
			XElement root = XDocument.Load(fileName).Root;
			XNamespace ns = root.Name.Namespace;
			// Durations are work time; they are given in days of the project's working day.
			double hoursPerDay = ((double?)root.Element(ns + "MinutesPerDay") ?? 480) / 60;
			Dictionary<int, Resource> resources = new Dictionary<int, Resource>();
			foreach (XElement x in root.Elements(ns + "Resources").Elements(ns + "Resource"))
			{
				resources[(int?)x.Element(ns + "UID") ?? 0] = new Resource { Name = (string)x.Element(ns + "Name") };
			}
			// A task's parent is the last task read one outline level above it.
			Dictionary<int, Task> byUid = new Dictionary<int, Task>();
			Dictionary<int, Task> lastAtLevel = new Dictionary<int, Task>();
			foreach (XElement x in root.Elements(ns + "Tasks").Elements(ns + "Task"))
			{
				if ((bool?)x.Element(ns + "IsNull") == true)
				{
					continue;
				}
				string number = (string)x.Element(ns + "OutlineNumber");
				int level = (int?)x.Element(ns + "OutlineLevel") ?? (number == null || number == "0" ? 0 : number.Split('.').Length);
				Task task = new Task
				{
					ID = (int?)x.Element(ns + "ID") ?? 0,
					Name = (string)x.Element(ns + "Name"),
					Start = (DateTime?)x.Element(ns + "Start"),
					Duration = ((TimeSpan?)x.Element(ns + "Duration"))?.TotalHours / hoursPerDay,
					Milestone = (bool?)x.Element(ns + "Milestone") ?? false,
					Notes = (string)x.Element(ns + "Notes"),
				};
				lastAtLevel.TryGetValue(level - 1, out Task parent);
				task.ParentTask = parent;
				lastAtLevel[level] = task;
				byUid[(int?)x.Element(ns + "UID") ?? task.ID] = task;
				AllTasks.Add(task);
			}
			foreach (XElement x in root.Elements(ns + "Assignments").Elements(ns + "Assignment"))
			{
				if (byUid.TryGetValue((int?)x.Element(ns + "TaskUID") ?? -1, out Task task))
				{
					resources.TryGetValue((int?)x.Element(ns + "ResourceUID") ?? -1, out Resource resource);
					task.ResourceAssignments.Add(new ResourceAssignment { Resource = resource });
				}
			}
		}

		public Tasks AllTasks { get; } = new Tasks();
	}

	public class Tasks : List<Task>
	{
	}

	public class Task
	{
		public int ID { get; internal set; }
		public string Name { get; internal set; }
		public Task ParentTask { get; internal set; }
		public DateTime? Start { get; internal set; }
		public double? Duration { get; internal set; }
		public bool Milestone { get; internal set; }
		public string Notes { get; internal set; }
		public ResourceAssignments ResourceAssignments { get; } = new ResourceAssignments();
	}

	public class ResourceAssignments : List<ResourceAssignment>
	{
	}

	public class ResourceAssignment
	{
		public Resource Resource { get; internal set; }
	}

	public class Resource
	{
		public string Name { get; internal set; }
	}
}
