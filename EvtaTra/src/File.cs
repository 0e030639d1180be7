/*
 * Refers to binary content through a Guid, which is the text form of the field. The bytes live in
 * the store reached by Util.GetBinaryData and Util.SetBinaryData. Reading loads them lazily and
 * caches a MemoryStream on the instance. Converting a stream stores a copy of its bytes under a
 * new Guid.
 */
using System;
using System.IO;

namespace EvtaTra.FieldTypes {
  public class File {
    public static Type InternalType {
      get {
        return typeof(System.IO.MemoryStream);
      }
    }

    Guid id;
    MemoryStream innerValue;

    private File( Guid id ) {
      this.id = id;
    }

    public static File Parse( string v ) {
      // The Guid constructor throws on null or malformed text, and nothing here catches it.
      return new File( new Guid( v ) );
    }

    public override string ToString() {
      return id.ToString();
    }

    public static implicit operator MemoryStream( File v ) {
      if( v == null ) {
        return null;
      }
      // The first read loads and caches the stream. If the store has no bytes, null is returned
      // and the next read asks the store again.
      if( v.innerValue == null ) {
        byte[] bytes = Util.GetBinaryData( v.id );
        if( bytes != null ) {
          v.innerValue = new MemoryStream( bytes );
        }
      }
      return v.innerValue;
    }

    public static explicit operator File( MemoryStream v ) {
      // Every conversion creates a new id, even for identical content. The given stream is not
      // cached on the result.
      Guid id = Guid.NewGuid();
      File file = new File( id );

      // ToArray copies the whole stream whatever its Position is.
      byte[] bytes = v.ToArray();
      Util.SetBinaryData( id, bytes );

      return file;
    }

    public MemoryStream DisplayValue {
      get {
        return ( MemoryStream ) this;
      }
    }

    public static MemoryStream GetStorageValue( MemoryStream v ) {
      return v;
    }
  }
}
