/*
 * Wraps the list enumerator of a GroupCollection so that foreach yields typed Group items, passing
 * MoveNext and Reset straight through.
 */
using System.Collections;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;

namespace ObriRex.Navigator
{
	public class GroupEnumerator : IEnumerator
	{
		IEnumerator m_oEnumerator;
		IEnumerable m_oCollection;

		public GroupEnumerator(GroupCollection oCollection)
		{
			m_oCollection = oCollection;
			// Calling through IEnumerable reaches CollectionBase's enumerator, not
			// GroupCollection's own GetEnumerator, which would create GroupEnumerators endlessly.
			m_oEnumerator = m_oCollection.GetEnumerator(); 
		}

		public Group Current
		{
			get { return (Group) m_oEnumerator.Current; }
		}

		object IEnumerator.Current
		{
			get { return m_oEnumerator.Current; }
		}

		public bool MoveNext()
		{
			return m_oEnumerator.MoveNext();
		}

		bool IEnumerator.MoveNext()
		{
			return m_oEnumerator.MoveNext();
		}

		public void Reset()
		{
			m_oEnumerator.Reset();
		}

		void IEnumerator.Reset()
		{
			m_oEnumerator.Reset();
		}
	}
}
