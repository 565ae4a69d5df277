using System;
using System.Reflection;
using System.IO;
using Microsoft.DirectX.Direct3D;
namespace TORVATIA.D3DControls.Components
{
    /// <summary>
    /// Demonstration ID3DMesh implementation, manages X file based mesh objects for use with the D3DSimpleSurface control.
    /// </summary>
    public class XFileMesh : D3DMeshBase
    {
        /// <summary>
        /// Path to X file.
        /// </summary>
        private string xFilePath;
        /// <summary>
        /// Path to media (textures, materials) folder.
        /// </summary>
        private string mediaFolder;
        /// <summary>
        /// Initializes a new instance of the XFileMesh class.
        /// </summary>
        /// <param name="d3dDevice">Associated Direct3D device.</param>
        /// <param name="xFile">Path to an X file.</param>
        public XFileMesh( Device d3dDevice, string xFile )
        {
            // default to loading from same folder as application.
            if (load(d3dDevice, xFile, Path.GetDirectoryName( Assembly.GetCallingAssembly().Location )) == false)
            {
                // loader error
                throw new Exception("XFileMesh Initialization Failed.");
            }
        }
        /// <summary>
        /// Same loader as the single-path constructor, but media files and a bare X file name are
        /// resolved against mediaPath instead of the calling assembly's folder. Any load failure,
        /// including a missing file, surfaces here as one generic exception.
        /// </summary>
        public XFileMesh( Device d3dDevice, string xFile, string mediaPath )
        {
            // load swallows every exception and reports only false, so the underlying cause is
            // never passed on to the caller.
            if( load( d3dDevice, xFile, mediaPath ) == false )
            {
                // loader error
                throw new Exception( "XFileMesh Initialization Failed." );
            }
        }
        /// <summary>
        /// Loads an X file mesh.
        /// </summary>
        /// <param name="d3dDevice">Associated Direct3D device.</param>
        /// <param name="xFile">Path to an X file.</param>
        /// <param name="mediaPath">Path to X file media folder.</param>
        /// <returns>True if the file was loaded successfully, false otherwise.</returns>
        private bool load( Device d3dDevice, string xFile, string mediaPath )
        {
            // Every failure below, including a file that is not found, is caught at the end and
            // turned into a false return.
            try
            {
                // make sure the specified media path is a folder
                // we do this because we always include the trailing back slash in path names
                if (Path.HasExtension(mediaPath) == true)
                {
                    // A path with an extension is taken as a file path, so only its folder is
                    // kept. A folder name containing a dot is also cut back to its parent.
                    mediaPath = Path.GetDirectoryName(mediaPath);
                }
                else if (mediaPath.EndsWith(Path.DirectorySeparatorChar.ToString()) == true)
                {
                    // Only one trailing separator is removed. The lookups below append their own
                    // separator, so the stored folder must not end with one.
                    mediaPath = mediaPath.Substring(0, mediaPath.Length - 1);
                }
                // set the current folder to the media folder
                // because the extended information contains only file names without paths
                xFile = Path.GetFullPath(xFile);
                Directory.SetCurrentDirectory(mediaFolder = Path.GetFullPath(mediaPath.Length > 0 ? mediaPath : "."));
                // check for file without a path
                if (File.Exists(xFile) == true)
                {
                    // without a path
                    xFilePath = xFile;
                }
                else if (File.Exists(Path.GetFileName(xFile)) == true)
                {
                    // in media path 
                    xFilePath = Path.GetFileName(xFile);
                }
                else if (File.Exists(Path.GetDirectoryName(mediaFolder) + Path.DirectorySeparatorChar + Path.GetFileName(xFile)) == true)
                {
                    // in folder one level above media path
                    xFilePath = Path.GetDirectoryName(mediaFolder) + Path.DirectorySeparatorChar + Path.GetFileName(xFile);
                }
                else if (File.Exists(Path.GetDirectoryName(Assembly.GetCallingAssembly().Location) + Path.DirectorySeparatorChar + Path.GetFileName(xFile)) == true)
                {
                    // in executable path
                    xFilePath = Path.GetDirectoryName(Assembly.GetCallingAssembly().Location) + Path.DirectorySeparatorChar + Path.GetFileName(xFile);
                }
                else
                {
                    // not found
                    throw new Exception("File not found");
                }
                // load the X file
                d3dDev = d3dDevice;
                // The out array is filled by Mesh.FromFile. If it stays null, the textures and
                // materials arrays are left unchanged and renderSettings is not touched.
                ExtendedMaterial[] extendedMat = null;
                // MeshFlags.Managed puts the buffers in the managed pool. Relative names in this
                // call and in the texture loads resolve against the current directory set above.
                mesh = Mesh.FromFile(xFilePath, MeshFlags.Managed, d3dDev, out extendedMat);
                // check for extended material information
                if (extendedMat != null)
                {
                    // arrays to hold the loaded textures and materials
                    textures = new Texture[extendedMat.Length];
                    // The textures array has the same length as the materials array, so index i
                    // pairs a material with its texture. A slot stays null when the material has
                    // no texture or its texture file cannot be found.
                    materials = new Material[extendedMat.Length];
                    // load material and texture information
                    for (int i = 0; i < materials.Length; i++)
                    {
                        // set each material to the same ambient color as diffuse
                        materials[i] = extendedMat[i].Material3D;
                        // Copying the diffuse colour into ambient keeps ambient light from
                        // rendering the mesh with a different colour than the one the file
                        // specifies.
                        materials[i].Ambient = materials[i].Diffuse;
                        // check there is a texture in this material
                        if (extendedMat[i].TextureFilename != null)
                        {
                            // check for texture without a path
                            if (File.Exists(extendedMat[i].TextureFilename) == true)
                            {
                                // without a path
                                textures[i] = TextureLoader.FromFile(d3dDev, extendedMat[i].TextureFilename);
                            }
                            else if (File.Exists(Path.GetFileName(extendedMat[i].TextureFilename)) == true)
                            {
                                // in media path 
                                textures[i] = TextureLoader.FromFile(d3dDev, Path.GetFileName(extendedMat[i].TextureFilename));
                            }
                            else if (File.Exists(Path.GetDirectoryName(mediaFolder) + Path.DirectorySeparatorChar + Path.GetFileName(extendedMat[i].TextureFilename)) == true)
                            {
                                // in folder one level above media path
                                textures[i] = TextureLoader.FromFile(d3dDev, Path.GetDirectoryName(mediaFolder) + Path.DirectorySeparatorChar + Path.GetFileName(extendedMat[i].TextureFilename));
                            }
                            else if (File.Exists(Path.GetDirectoryName(Assembly.GetCallingAssembly().Location) + Path.DirectorySeparatorChar + Path.GetFileName(extendedMat[i].TextureFilename)) == true)
                            {
                                // in executable path
                                textures[i] = TextureLoader.FromFile(d3dDev, Path.GetDirectoryName(Assembly.GetCallingAssembly().Location) + Path.DirectorySeparatorChar + Path.GetFileName(extendedMat[i].TextureFilename));
                            }
                            else
                            {
                                // not found, ignore this texture
                                continue;
                            }
                        }
                    }
                    // set materials flags accordingly
                    if (materials.Length > 0)
                    {
                        // Rendering then uses the materials and textures loaded from the file.
                        renderSettings |= RenderOptions.UseCustomMaterials;
                    }
                    else
                    {
                        // An X file with zero materials clears both material flags, so wireframe
                        // rendering cannot select a material from an empty array.
                        renderSettings &= ~(RenderOptions.UseCustomMaterials | RenderOptions.UseMaterialsForWireFrame);
                    }
                }
                // continue to mesh initialization
                return Initialize(mesh);
            }
            catch( Exception )
            {
                // Fields assigned before the failure, such as the current directory, mediaFolder,
                // xFilePath and d3dDev, keep their new values.
                return false;
            }
        }
        /// <summary>
        /// Reloads a previously loaded X file.
        /// </summary>
        /// <param name="d3dDevice">Associated Direct3D device.</param>
        public virtual void Reload( Device d3dDevice )
        {
            // reload based on previously load paths
            this.load( d3dDevice, xFilePath, mediaFolder );
        }
        /// <summary>
        /// Gets the most recent X file path.
        /// </summary>
        public string XFilePath
        {
            // Holds the resolved path, which can be relative to MediaFolder, not necessarily the
            // path the caller passed in.
            get
            {
                return xFilePath;
            }
        }
        /// <summary>
        ///  Gets the most recent media folder path.
        /// </summary>
        public string MediaFolder
        {
            get
            {
                return mediaFolder;
            }
        }
    }
    /// <summary>
    /// Demonstration ID3DMesh Box implementation, manages Box mesh objects for use with TORVATIA.D3DControls.Components.D3DSimpleSurface control.
    /// </summary>
    public class BoxMesh : D3DMeshBase
    {
        /// <summary>
        ///  Initializes a new instance of the BoxMesh class.
        /// </summary>
        /// <param name="d3dDevice">Associated Direct3D device.</param>
        /// <param name="width">Box width.</param>
        /// <param name="height">Box height.</param>
        /// <param name="depth">Box depth.</param>
        public BoxMesh( Device d3dDevice, float width, float height, float depth )
        {
            // load a Direct3D Box
            if( Initialize( Mesh.Box( d3dDevice, width, height, depth ) ) == true )
            {
                // The device is stored only after Initialize succeeds. For this mesh type,
                // Initialize runs before the device field is set.
                d3dDev = d3dDevice;
                // default to bounding box collision detection method
                base.CollisionDetectionMethod = CollisionTestMethod.BoundingBox;
            }
            else
            {
                // loader error
                throw new Exception( "BoxMesh Initialization Failed." );
            }
        }
    }
    /// <summary>
    /// Demonstration ID3DMesh Sphere implementation, manages Sphere mesh objects for use with TORVATIA.D3DControls.Components.D3DSimpleSurface control.
    /// </summary>
    public class SphereMesh : D3DMeshBase
    {
        /// <summary>
        ///  Initializes a new instance of the SphereMesh class.
        /// </summary>
        /// <param name="d3dDevice">Associated Direct3D device.</param>
        /// <param name="radius">Sphere radius.</param>
        /// <param name="slices">Sphere slices.</param>
        /// <param name="stacks">Sphere stacks.</param>
        public SphereMesh( Device d3dDevice, float radius, int slices, int stacks )
        {
            // load a Direct3D Sphere 
            if( Initialize( Mesh.Sphere( d3dDevice, radius, slices, stacks ) ) == true )
            {
                // The device is stored after Initialize, as in BoxMesh.
                d3dDev = d3dDevice;
                // default to bounding sphere collision detection method, spheres are more accurate
                base.CollisionDetectionMethod = CollisionTestMethod.BoundingSphere;
            }
            else
            {
                // loader error
                throw new Exception( "SphereMesh Initialization Failed." );
            }
        }
    }
}
