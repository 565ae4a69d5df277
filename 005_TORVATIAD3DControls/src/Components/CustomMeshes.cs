using System;
namespace TORVATIA.D3DControls.Components
{
	#region SphereMesh
	/// <summary>
	/// Creates a spherical mesh object from the input parameters.
	/// </summary>
	public class SphereMesh : D3DMeshBase
	{
		/// <summary>
		/// Class constructor.
		/// </summary>
		public SphereMesh(Microsoft.DirectX.Direct3D.Device d3dDevice, float radius, int slices, int stacks)
		{
			// Initialize receives the generated mesh; the device and collision method are stored
			// only after it succeeds, and failure throws, so no half-built mesh object is ever
			// returned.
			if (this.Initialize(Microsoft.DirectX.Direct3D.Mesh.Sphere(d3dDevice, radius, slices, stacks)))
			{
				this.d3dDev = d3dDevice;
				// A sphere is tested by its bounding sphere, which fits it exactly; the other
				// generated shapes use a bounding box.
				this.CollisionDetectionMethod = CollisionTestMethod.BoundingSphere;
			}
			else
				throw new Exception("SphereMesh Initialization Failed.");
		}
	}
	#endregion SphereMesh

	#region TeapotMesh
	/// <summary>
	/// Creates a teapot mesh object from the input parameters.
	/// </summary>
	public class TeapotMesh : D3DMeshBase
	{
		/// <summary>
		/// Class constructor.
		/// </summary>
		public TeapotMesh(Microsoft.DirectX.Direct3D.Device d3dDevice)
		{
			// Same pattern as SphereMesh: initialize first, then store the device, otherwise
			// throw.
			if (this.Initialize(Microsoft.DirectX.Direct3D.Mesh.Teapot(d3dDevice)))
			{
				this.d3dDev = d3dDevice;
				this.CollisionDetectionMethod = CollisionTestMethod.BoundingBox;
			}
			else
				throw new Exception("TeapotMesh Initialization Failed.");
		}
	}
	#endregion TeapotMesh

	#region TextMesh
	/// <summary>
	/// Creates a 3d text mesh from the input parameters.
	/// </summary>
	public class TextMesh : D3DMeshBase
	{
		/// <summary>
		/// Class constructor.
		/// </summary>
		public TextMesh(Microsoft.DirectX.Direct3D.Device d3dDevice, 
			System.Drawing.Font font, string text, float deviation, float extrusion)
		{
			// The font, deviation and extrusion are passed through unchanged to Mesh.TextFromFont.
			if (this.Initialize(Microsoft.DirectX.Direct3D.Mesh.TextFromFont(d3dDevice, font, text, 
				deviation, extrusion)))
			{
				this.d3dDev = d3dDevice;
				this.CollisionDetectionMethod = CollisionTestMethod.BoundingBox;
			}
			else
				throw new Exception("TextMesh Initialization Failed.");
		}
	}
	#endregion TextMesh

	#region TorusMesh
	/// <summary>
	/// Creates a torus mesh from the input parameters.
	/// </summary>
	public class TorusMesh : D3DMeshBase
	{
		/// <summary>
		/// Class constructor.
		/// </summary>
		public TorusMesh(Microsoft.DirectX.Direct3D.Device d3dDevice, float innerRadius, 
			float outerRadius, int sides, int rings)
		{
			if (this.Initialize(Microsoft.DirectX.Direct3D.Mesh.Torus(d3dDevice, 
				 innerRadius,  outerRadius,  sides,  rings)))
			{
				this.d3dDev = d3dDevice;
				this.CollisionDetectionMethod = CollisionTestMethod.BoundingBox;
			}
			else
				throw new Exception("TorusMesh Initialization Failed.");
		}
	}
	#endregion TorusMesh
}
