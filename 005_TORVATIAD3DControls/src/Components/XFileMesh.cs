using System;
using System.Reflection;
using System.IO;

namespace TORVATIA.D3DControls.Components
{
	#region XFileMesh
	/// <summary>
	/// Creates a mesh from an XFile ('.x' file).
	/// </summary>
	public class XFileMesh : D3DMeshBase
	{
		private string xFilePath;
		private string mediaFolder;
		
		#region External Interfacing Methods
		/// <summary>
		/// Loads the XFile and associated textures. By default, the method expects media files 
		/// in the directory of the calling assembly. Specify a different media directory using
		/// the other available contructor.
		/// </summary>
		public XFileMesh(Microsoft.DirectX.Direct3D.Device d3dDevice, string xFile)
		{
			// Here GetCallingAssembly is the assembly that called this constructor, so by default
			// media is looked up in that caller's directory.
			if(!load(d3dDevice, xFile, Path.GetDirectoryName(Assembly.GetCallingAssembly().Location)))
				throw new Exception("XFileMesh Initialization Failed.");
		}

		/// <summary>
		/// Loads the XFile and associated textures. 'xFile' is the filepath of the xfile, and 'mediaPath'
		/// is the path to the directory containing the corresponding media files. If providing a 
		/// filename to 'xFile', make sure to set the current directory to the file's location.
		/// 
		/// <para>Example constructor calls:</para>
		/// 
		/// <pre>
		/// XFileMesh x = new XFileMesh(device, "Model\Level_1\Corvette.x",
		///     @"Model\Level_1");
		/// 
		/// XFileMesh x = new XFileMesh(device, @"Model\Level_1\Corvette.x",
		///     @"Model");
		/// 
		/// Directory.SetCurrentDirectory(@"Model\Level_1");
		/// XFileMesh x = new XFileMesh(device, "Corvette.x",
		///     @"");
		/// </pre>
		/// </summary>
		/// <param name="mediaPath">The directory containing the textures used in the xfile.</param>
		public XFileMesh(Microsoft.DirectX.Direct3D.Device d3dDevice, string xFile, string mediaPath)
		{
			if(!load(d3dDevice, xFile, mediaPath))
				throw new Exception("XFileMesh Initialization Failed.");
		}
		#endregion

		#region Internal Workings and Overrides
		// the meat of the load code.
		private bool load(Microsoft.DirectX.Direct3D.Device d3dDevice, string xFile, string mediaPath)
		{
			try
			{
				// A path with an extension is treated as a file and reduced to its directory, and
				// a trailing separator is stripped, e.g. "Model\Level_1\" becomes "Model\Level_1".
				if(Path.HasExtension(mediaPath))
					mediaPath = Path.GetDirectoryName(mediaPath);
				else if(mediaPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
					mediaPath = mediaPath.Substring(0, mediaPath.Length-1);
				// This changes the process-wide current directory, so later relative paths
				// anywhere in the application resolve against the media folder.
				xFile = Path.GetFullPath(xFile);
				Directory.SetCurrentDirectory(mediaFolder = Path.GetFullPath(mediaPath.Length > 0 ? mediaPath : "."));

				// The file is searched for in this order: as given, by file name in the media
				// folder, in the parent of the media folder, then in the assembly directory. For
				// "Model\Level_1", the parent is "Model".
				if(File.Exists(xFile))
					xFilePath = xFile;
				else if(File.Exists(Path.GetFileName(xFile)))
					xFilePath = Path.GetFileName(xFile);
				else if(File.Exists(Path.GetDirectoryName(mediaFolder)+Path.DirectorySeparatorChar+Path.GetFileName(xFile)))
					xFilePath = Path.GetDirectoryName(mediaFolder)+Path.DirectorySeparatorChar+Path.GetFileName(xFile);
				else if(File.Exists(Path.GetDirectoryName(Assembly.GetCallingAssembly().Location)+Path.DirectorySeparatorChar+Path.GetFileName(xFile)))
					xFilePath = Path.GetDirectoryName(Assembly.GetCallingAssembly().Location)+Path.DirectorySeparatorChar+Path.GetFileName(xFile);
				else
					throw new Exception("File not found");

				this.d3dDev = d3dDevice;
				Microsoft.DirectX.Direct3D.ExtendedMaterial[] tmpStorage = null;
			
				// The managed pool lets Direct3D restore the mesh after a device reset.
				this.mesh = Microsoft.DirectX.Direct3D.Mesh.FromFile(xFilePath,	Microsoft.DirectX.Direct3D.MeshFlags.Managed, 
					this.d3dDev, out tmpStorage);

				if(tmpStorage != null)
				{
					this.textures = new Microsoft.DirectX.Direct3D.Texture[tmpStorage.Length];
					this.materials = new Microsoft.DirectX.Direct3D.Material[tmpStorage.Length];
				
					for(int i=0; i<this.materials.Length; i++)
					{
						this.materials[i] = tmpStorage[i].Material3D;
						// Ambient is copied from Diffuse so that ambient light tints each material
						// in its own colour.
						this.materials[i].Ambient = this.materials[i].Diffuse;
						// Texture slots stay null when the file names no texture or none of the
						// search locations holds it. A missing texture does not fail the load.
						if(tmpStorage[i].TextureFilename != null)
						{
							if(File.Exists(tmpStorage[i].TextureFilename))
								this.textures[i] = Microsoft.DirectX.Direct3D.TextureLoader.FromFile(
									this.d3dDev, tmpStorage[i].TextureFilename);
							else if(File.Exists(Path.GetFileName(tmpStorage[i].TextureFilename)))
								this.textures[i] = Microsoft.DirectX.Direct3D.TextureLoader.FromFile(
									this.d3dDev, Path.GetFileName(tmpStorage[i].TextureFilename));
							else if(File.Exists(Path.GetDirectoryName(mediaFolder)+Path.DirectorySeparatorChar+Path.GetFileName(tmpStorage[i].TextureFilename)))
								this.textures[i] = Microsoft.DirectX.Direct3D.TextureLoader.FromFile(
									this.d3dDev, Path.GetDirectoryName(mediaFolder)+Path.DirectorySeparatorChar+Path.GetFileName(tmpStorage[i].TextureFilename));
							else if(File.Exists(Path.GetDirectoryName(Assembly.GetCallingAssembly().Location)+Path.DirectorySeparatorChar+Path.GetFileName(tmpStorage[i].TextureFilename)))
								this.textures[i] = Microsoft.DirectX.Direct3D.TextureLoader.FromFile(
									this.d3dDev, Path.GetDirectoryName(Assembly.GetCallingAssembly().Location)+Path.DirectorySeparatorChar+Path.GetFileName(tmpStorage[i].TextureFilename));
						}
					}
					// The custom-materials flag follows whether the file supplied any materials.
					if(this.materials.Length>0)
						this.renderSettings |= RenderOptions.UseCustomMaterials;
					else
						this.renderSettings &= ~RenderOptions.UseCustomMaterials;
				}
				return this.Initialize(this.mesh);
			}
			catch(Exception)
			{
				// Any failure, including a missing file, becomes false, and the constructors turn
				// that into a generic exception.
				return false;
			}
		}

		/// <summary>
		/// Forces a reload of the xfile.
		/// </summary>
		public virtual void Reload(Microsoft.DirectX.Direct3D.Device d3dDevice)
		{
			// Reload runs the same search with the stored path and folder, and it sets the current
			// directory again.
			this.load(d3dDevice, xFilePath, mediaFolder);
		}
		#endregion

		#region Public Properties/Member Access Methods

		/// <summary>
		/// The filepath of the Xfile.
		/// </summary>
		public string XFilePath
		{
			get{return xFilePath;}
		}
		/// <summary>
		/// The path of the media folder containing the media files for the Xfile.
		/// </summary>
		public string MediaFolder
		{
			get{return mediaFolder;}
		}
		#endregion
	}
	#endregion XFileMesh
}
