/*
 * Writes one object of type T to a SOAP-formatted XML file and reads it back, in a serialization
 * folder built under the machine-wide common application data folder. Every constructor fixes that
 * folder through getPath. The file name comes from the caller or defaults to "Obj.xml", and ".xml"
 * is always appended, so the default file is Obj.xml.xml. IsFileExit, Serialize and Deserialize
 * all build the same full name, so an object is read back only by a serializer with the same
 * folder and name.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;

namespace AC_Ham
{
	class Serializer<T>
	{
            /// <summary>
            /// Picks the folder getPath returns; only SERIALIZATION is used by the constructors
            /// here.
            /// </summary>
            private enum  PATHCONSTANTS
            {
               DEPENDENCIES,
               SERIALIZATION,
               AUTOCAL,
               MANUALCAL,
                TEMP
            }
            
            private string pathName;
            private string fileName;


            /// <summary>
            /// Gets and sets pathName, the folder, not fileName. The folder is joined to the name
            /// with no separator added, so a value set here must end in one.
            /// </summary>
            public string FileName
            {
                get
                {
                    return pathName;
                }
                set
                {
                    pathName = value;
                }

            }
            public Serializer(string fn)
            {
                fileName = fn;
                pathName = getPath(PATHCONSTANTS.SERIALIZATION);
            }

            /// <summary>
            /// Builds the name from a null-terminated sbyte string; the first assignment is always
            /// replaced by the second.
            /// </summary>
            public unsafe Serializer(sbyte* fn)
            {
                fileName = "Obj.xml";
                fileName = new string(fn);
                pathName = getPath(PATHCONSTANTS.SERIALIZATION);
            }

            public Serializer()
            {
                pathName = getPath(PATHCONSTANTS.SERIALIZATION);
                fileName = "Obj.xml";
            }

            public  bool IsFileExit()
            {
                return File.Exists(pathName + fileName + ".xml");
            }

            public void Serialize(T stuff)
            {
                // File.Exists is false for a folder, so CreateDirectory runs on every call; it
                // does nothing when the folder is already there.
                if (!File.Exists(pathName))
                {
                    Directory.CreateDirectory(pathName);
                }

                Stream stream;
                IFormatter formatter = new SoapFormatter();
                // FileMode.Create replaces an existing file with the same name.
                stream = new FileStream(pathName + fileName + ".xml",
                                             FileMode.Create);

                try
                {
                    formatter.Serialize(stream, stuff);
                    stream.Close();
                }
                catch (SerializationException e)
                {
                    // Errors are printed to the console and rethrown to the caller.
                    Console.WriteLine(e.Message);
                    throw;
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    throw;
                }
            }



            public T Deserialize()
            {
                T bar;
                IFormatter formatter = new SoapFormatter();
                Stream stream;
                // A missing file makes this FileStream constructor throw before the try block.
                stream = new FileStream(pathName + fileName + ".xml",
                                             FileMode.Open, FileAccess.Read);

                try
                {
                    // A file holding another type fails at this cast; the exception is printed and
                    // rethrown.
                    bar = (T)formatter.Deserialize(stream);
                    stream.Close();
                }
                catch (SerializationException e)
                {
                    Console.WriteLine(e.Message);
                    throw;
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    throw;
                }

                return bar;
            }

            /// <summary>
            /// Returns a new formatter on every call, independent of the instance's folder and
            /// name.
            /// </summary>
            public IFormatter GetFormatter()
            {
                return new SoapFormatter();
            }

            /// <summary>
            /// Subfolder cases call back with DEPENDENCIES and add their own name plus a trailing
            /// separator, so SERIALIZATION gives the Dependencies folder followed by
            /// "\Serialization\". DEPENDENCIES itself has no trailing separator. The result is null
            /// when the startup path has no separator or when anything throws.
            /// </summary>
            private string getPath(PATHCONSTANTS enumPathConstants)
            {


                string path;
                string appFolderName;

                try
                {

                    if (Application.StartupPath.LastIndexOf(Path.DirectorySeparatorChar) != -1)
                    {
                        appFolderName = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                                         "\\Rendalor Company" + "\\" + "AC-VNA-Shockline";

                        switch (enumPathConstants)
                        {
                            case PATHCONSTANTS.DEPENDENCIES:
                                {
                                    path = appFolderName + "\\" + "Dependencies";
                                    break;
                                }
                            case PATHCONSTANTS.SERIALIZATION:
                                {
                                    path = getPath(PATHCONSTANTS.DEPENDENCIES) + "\\" + "Serialization" + "\\";
                                    break;
                                }
                            case PATHCONSTANTS.AUTOCAL:
                                {
                                    path = getPath(PATHCONSTANTS.DEPENDENCIES) + "\\" + "AutoCal" + "\\";
                                    break;
                                }
                            case PATHCONSTANTS.MANUALCAL:
                                {
                                    path = getPath(PATHCONSTANTS.DEPENDENCIES) + "\\" + "ManualCal" + "\\";
                                    break;
                                }
                            case PATHCONSTANTS.TEMP:
                                {
                                    path = getPath(PATHCONSTANTS.DEPENDENCIES) + "\\" + "Temp" + "\\";
                                    break;
                                }
                            default:
                                {
                                    path = appFolderName + "\\" + "Dependencies";
                                    break;
                                }
                        }
                    }
                    else
                    {
                        path = null;
                    }

                    return path;

                }
                catch (Exception e1)
                {
                    return null;
                }
            }
	}
}
