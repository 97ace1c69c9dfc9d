/*
 * Persists a list of network drive mappings, each a user, password, local drive name and remote
 * name, to an XML file and reads it back with XmlSerializer. Store and Load each open their own
 * FileStream and close it in finally, so no file handle is held between calls. Both report
 * unexpected errors through errorOutput, which shows a message box, and signal failure by their
 * return value: false from Store, null from Load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ModulePlugIn;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace CNetworkDriveList
{
    public class CNetworkDrive
    {
        /// <summary>
        /// The XmlElement names are the tags read from and written to the file; renaming one makes
        /// existing files load with that field left null.
        /// </summary>
        [XmlElement("Benutzer")]
        public string m_strUser;
        [XmlElement("Passwort")]
        public string m_strPassword;
        [XmlElement("LokalesLaufwerk")]
        public string m_strLocalName;
        [XmlElement("Netzlaufwerk")]
        public string m_strRemoteName;

        public CNetworkDrive(string user, string password, string localName, string remoteName)
        {      
            m_strUser = user;
            m_strPassword = password;
            m_strLocalName = localName;
            m_strRemoteName = remoteName;
        }
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances while
        /// deserializing.
        /// </summary>
        public CNetworkDrive()
        {
            
        }
    }

    [XmlRoot("Netzlaufwerke")]
    public class CNetworkDrivesXML : List<CNetworkDrive>
    {
        public CNetworkDrivesXML()
        {
        }

        public bool Store(string filename)
        {
            FileStream stream = null;
            bool returnValue = true;
            try
            {
                System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(CNetworkDrivesXML));
                // FileMode.Create truncates an existing file, so the stored list is replaced as a
                // whole by the current contents.
                stream = new FileStream(filename, FileMode.Create, FileAccess.Write);
                xmlSerializer.Serialize(stream, this);
            }
            catch (Exception ex)
            {
                returnValue = false;
                errorOutput(ex);
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
            return returnValue;
        }

        public static CNetworkDrivesXML Load(string filename)
        {
            CNetworkDrivesXML structure = null;
            FileStream stream = null;
            try
            {
                stream = new FileStream(filename, FileMode.Open);
                if (stream == null)
                {
                    return structure;
                }
                System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(CNetworkDrivesXML));
                structure = (xmlSerializer.Deserialize(stream)) as CNetworkDrivesXML;

            }
            catch (System.IO.FileNotFoundException)
            {
                
                // A missing file is an expected case and yields null without a message box, unlike
                // any other failure.
                structure = null;
            }
            catch (Exception ex)
            {
                errorOutput(ex);
                structure = null;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
            return structure;
        }

        public static void errorOutput(Exception e)
        {
            string text = e.ToString();
            if (e.InnerException != null)
            {
                string inner = e.InnerException.ToString();
            }

            // Exception.ToString already includes the inner exception's text and stack trace, so
            // the message box shows the whole chain.
            MessageBox.Show(text);
        }
    }
}   // end of Namespace
