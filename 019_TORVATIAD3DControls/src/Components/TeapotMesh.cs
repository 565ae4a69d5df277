/*
 * Builds the teapot mesh that Direct3D supplies for the given device, lets the base class compute
 * its bounds and materials, keeps the device for drawing, and uses box collision tests; a failed
 * setup throws.
 */
using System;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace TORVATIA.D3DControls.Components
{
    // Teapot (shaped like a teapot) Mesh class.
    public class TeapotMesh : D3DMeshBase
    {
        public TeapotMesh(Device d3dDevice)
        {
            if (Initialize(Microsoft.DirectX.Direct3D.Mesh.Teapot(d3dDevice)))
            {
                d3dDev = d3dDevice;
                base.CollisionDetectionMethod = CollisionTestMethod.BoundingBox;
            }
            else
            {
                throw new Exception("TeapotMesh Initialization Failed.");
            }
        }
    }

} // End of namespace
