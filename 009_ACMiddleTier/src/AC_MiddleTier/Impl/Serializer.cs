/*
 * Saves objects of type T to files and reads them back through the IFormatter from GetFormatter.
 * That is SOAP here and binary in BinarySerializer, so the override switches every read, write and
 * DeepClone. The parameterless overloads build the path from pathName, fileName and ".xml"; the
 * others take a full path.
 */
using System;
using System.IO;
using System.Diagnostics ;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap ;

namespace AC_MiddleTier.Impl {
	public class Serializer<T> {
		public Serializer(string fileName) {
			this.fileName = fileName;
		}
      
      public Serializer() {}

      /// <summary>
      /// Gets and sets the directory prefix pathName, not fileName, which only the constructor
      /// sets.
      /// </summary>
      public string FileName {
         get {return pathName;}
         set {pathName = value;}
      }

      public bool IsFileExist() {
         // The path is plain concatenation, so pathName must end with a separator; the default
         // fileName "Obj.xml" gives a name ending in "Obj.xml.xml".
         if (File.Exists( pathName+fileName+".xml")) {
            return true ; 
         }
         return false;
      }
      /// <summary>
      /// Serializes an object of type T to a file.
      /// </summary>
      /// <param name="stuff">Object of type T to serialize.</param>
		public void ToStream(T stuff)	
		{
         lock(thisLock) 
         {
            // FileStream does not create missing directories, so the directory is made first;
            // CreateDirectory does nothing for one that already exists.
            if (!File.Exists(pathName))
            {
               Directory.CreateDirectory(pathName);
            }
			IFormatter formatter = GetFormatter();				
			using (Stream stream = new FileStream(pathName+fileName+".xml", FileMode.Create, FileAccess.Write))
			{
				try {
					formatter.Serialize(stream, stuff);
				}
				catch(SerializationException e) {
					System.Diagnostics.Trace.WriteLine(e.Message);
					// Logs to Trace, then rethrows with throw; so callers keep the original
					// exception and stack trace.
					throw; 
				}
				catch(Exception e) {
					System.Diagnostics.Trace.WriteLine(e.Message);
					throw; 
				}
				finally 
				{
					if (stream != null) 
					{
						stream.Flush();
						stream.Close();
					}
				}
			}
         }
		}//end ToStream

      /// <summary>
      /// Writes to the exact path given, and FileMode.Create replaces any existing file; the
      /// directory must already exist.
      /// </summary>
      public void ToStream(T stuff, string pathName) {
         lock(thisLock) {
         IFormatter formatter = GetFormatter();				
			using (Stream stream = new FileStream(pathName, FileMode.Create, FileAccess.Write)) {
				try {
					formatter.Serialize(stream, stuff);
				}
				catch(SerializationException e) {
					System.Diagnostics.Trace.WriteLine(e.Message);
               throw;
				}
				catch(Exception e) {
					System.Diagnostics.Trace.WriteLine(e.Message);
					throw;
				}
				finally {
					if (stream != null) {
						stream.Flush();
						stream.Close();
					}
				}
			}
         }
      }//end ToStream
		/// <summary>
		/// A missing file throws FileNotFoundException, and content of another type fails the cast
		/// to T.
		/// </summary>
		public T FromStream(string pathName) {
			IFormatter formatter = GetFormatter();
			using (Stream stream = new FileStream(pathName, FileMode.Open, FileAccess.Read)) {
				try {
					return (T) formatter.Deserialize(stream); 
				}
				catch(SerializationException e) {
					System.Diagnostics.Trace.WriteLine(e.Message);
					throw; 
				}
				finally {
					if (stream != null) {
						stream.Close();
					}
				}
			}
		}//end FromStream

      public T FromStream() {
         
		 IFormatter formatter = GetFormatter();
         
         using (Stream stream = new FileStream(pathName+fileName+".xml", FileMode.Open, FileAccess.Read))
         {
            try {
               return (T) formatter.Deserialize(stream);
            }
            catch(SerializationException e){
               System.Diagnostics.Trace.WriteLine(e.Message);
               throw; 
            }
            finally {
               if (stream != null) 
               {
                  stream.Close();
               }
            }
         }
      }//end FromStream

      protected virtual IFormatter GetFormatter() {
         return new SoapFormatter();
      }

      string pathName = Utlities.getPath(Utlities.PATHCONSTANTS.SERIALIZATION);
      string fileName = "Obj.xml";
      /// <summary>
      /// Static, so both ToStream overloads serialize writes across every instance with the same T;
      /// each closed generic type has its own lock.
      /// </summary>
      private static Object thisLock = new Object();
   }//end Serializer

   public class BinarySerializer<T> : Serializer<T> {
      public BinarySerializer (string fileName) : base (fileName) {}
      public BinarySerializer() {}

      protected override IFormatter GetFormatter() {
         return new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
      }

      /// <summary>
      /// Copies obj by a round trip through memory with the binary formatter, so T and everything
      /// it references must be serializable; no file is touched.
      /// </summary>
      public T DeepClone(T obj) {
         using (System.IO.MemoryStream ms = new System.IO.MemoryStream()) {
            IFormatter formatter = GetFormatter();
            formatter.Serialize(ms, obj);
            // Without rewinding, Deserialize would start at the end of the written data and find
            // nothing to read.
            ms.Position = 0;
            return (T) formatter.Deserialize(ms);
         }
      }
   }//end BinarySerializer
}
