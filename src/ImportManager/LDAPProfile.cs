/*
 * Holds one directory root entry with an optional explicit user DN, and turns arrays of these
 * profiles into one XML string and back with XmlSerializer. Empty text reads back as an empty
 * array.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Xml;

namespace DirectoryHelper.ImportManager
{
  public class LDAPProfile
  {
    public string RootDN;
    public bool HasExcplicitUserDN;
    public string UserDN;

    /// <summary>
    /// A profile is shown by its RootDN alone.
    /// </summary>
    public override string ToString ()
    {
      return RootDN;
    }

    //Methods
    public static string asXML (LDAPProfile[] profiles)
    {
      StringBuilder sb = new StringBuilder ();
      System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create (sb);
      XmlSerializer mySerializer =
          new XmlSerializer (typeof (LDAPProfile[]));
      mySerializer.Serialize (writer, profiles);
      writer.Close ();
      return sb.ToString ();
    }

    public static LDAPProfile[] fromXML (string v)
    {
      if (v.Length > 0)
      {
        // Create an XmlNamespaceManager for resolving namespaces.
        NameTable nt = new NameTable ();
        XmlNamespaceManager nsmgr = new XmlNamespaceManager (nt);
        nsmgr.AddNamespace ("bk", "urn:sample");

        XmlSerializer mySerializer =
            new XmlSerializer (typeof (LDAPProfile[]));
        XmlParserContext context = new XmlParserContext (null, nsmgr, null, XmlSpace.None);
        // The string is parsed as an element fragment in the given parser context.
        XmlTextReader reader = new XmlTextReader (v, XmlNodeType.Element, context);
        // With no resolver, no external resource named in the text is resolved.
        reader.XmlResolver = null;
        Object obj = mySerializer.Deserialize (reader);
        
        if (obj is LDAPProfile[])
          return (LDAPProfile[])obj;
      }
      // Empty text and a root of another type both end here, so this method returns an array,
      // never null.
      return new LDAPProfile[0];
    }

  }
}
