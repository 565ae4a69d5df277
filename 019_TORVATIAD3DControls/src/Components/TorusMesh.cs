/*
 * Builds a Direct3D torus from the given inner and outer radii and side and ring counts, lets the
 * base class compute its bounds and materials, keeps the device for drawing, and uses box
 * collision tests; failure throws.
 */
using System;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace TORVATIA.D3DControls.Components
{
    //Torus doughnut shaped Mesh.
    public class TorusMesh : D3DMeshBase
    {
        public TorusMesh(Device d3dDevice, float innerRadius, float outerRadius, int sides, int rings)
        {
            if (Initialize(Microsoft.DirectX.Direct3D.Mesh.Torus(d3dDevice, innerRadius, outerRadius, sides, rings)))
            {
                d3dDev = d3dDevice;
                base.CollisionDetectionMethod = CollisionTestMethod.BoundingBox;
            }
            else
            {
                throw new Exception("TorusMesh Initialization Failed.");
            }
        }
    }

} // End of namespace
