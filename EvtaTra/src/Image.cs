/*
 * Refers to a stored picture through a Guid, which is the field's text form. Reading fetches the
 * bytes from Util.GetBinaryData and decodes them once into a cached System.Drawing.Image.
 * Converting an image encodes it as JPEG and stores the bytes under a new Guid, which becomes the
 * new value's id.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace EvtaTra.FieldTypes {
  public class Image {
    public static Type InternalType {
      get {
        return typeof(System.Drawing.Image);
      }
    }

    Guid id;
    System.Drawing.Image innerValue;

    private Image( Guid id ) {
      this.id = id;
    }

    public static Image Parse( string v ) {
      // The Guid constructor throws for null or malformed text, and the exception propagates to
      // the caller.
      return new Image( new Guid( v ) );
    }

    public override string ToString() {
      return id.ToString();
    }

    public static implicit operator System.Drawing.Image( Image v ) {
      if( v == null ) {
        return null;
      }
      if( v.innerValue == null ) {
        byte[] bytes = Util.GetBinaryData( v.id );
        if( bytes != null ) {
          MemoryStream memoryStream = new MemoryStream( bytes );
          try {
            // The stream is left open because Image.FromStream needs it for the image's lifetime.
            // Bytes that fail to decode leave innerValue null, so the next read tries again.
            v.innerValue = System.Drawing.Image.FromStream( memoryStream );
          }
          catch {
          }
        }
      }
      return v.innerValue;
    }

    public static explicit operator Image( System.Drawing.Image v ) {
      Guid id = Guid.NewGuid();
      Image image = new Image( id );

      MemoryStream stream = new MemoryStream();
      // Every image is re-encoded as JPEG, so transparency and exact pixels of other formats are
      // not kept.
      v.Save( stream, ImageFormat.Jpeg );

      byte[] bytes = stream.GetBuffer();
      Util.SetBinaryData( id, bytes );

      return image;
    }

    public System.Drawing.Image DisplayValue {
      get {
        return ( System.Drawing.Image ) this;
      }
    }

    public static System.Drawing.Image GetStorageValue( System.Drawing.Image v ) {
      return v;
    }
  }
}
