using System;
using Microsoft.DirectX.Direct3D;
namespace TORVATIA.D3DControls.Components
{
    /// <summary>
    /// Demonstration ID3DMesh Cylinder implementation, manages Cylinder mesh objects for use with TORVATIA.D3DControls.Components.D3DSimpleSurface control.
    /// </summary>
    public class CylinderMesh : D3DMeshBase
    {
        /// <summary>
        ///  Initializes a new instance of the CylinderMesh class.
        /// </summary>
        /// <param name="d3dDevice">Associated Direct3D device.</param>
        /// <param name="radius1">Cylinder bottom radius.</param>
        /// <param name="radius2">Cylinder top radius.</param>
        /// <param name="length">Cylinder length.</param>
        /// <param name="slices">Cylinder slices.</param>
        /// <param name="stacks">Cylinder stacks.</param>
        public CylinderMesh( Device d3dDevice, float radius1, float radius2, float length, int slices, int stacks )
        {
            // load a Direct3D Cylinder 
            if( Initialize( Mesh.Cylinder( d3dDevice, radius1, radius2, length, slices, stacks ) ) == true )
            {
                // The device is stored only after Initialize succeeds, as in the other primitive
                // meshes.
                d3dDev = d3dDevice;
                // default to bounding box collision detection method
                base.CollisionDetectionMethod = CollisionTestMethod.BoundingBox;
            }
            else
            {
                // loader error
                throw new Exception( "CylinderMesh Initialization Failed." );
            }
        }
    }
}
