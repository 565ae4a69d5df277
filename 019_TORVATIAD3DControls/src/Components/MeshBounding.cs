using System;
using Microsoft.DirectX;
namespace TORVATIA.D3DControls.Components
{
    /// <summary>
    /// Specifies possible mesh collision detection methods.
    /// </summary>
    public enum CollisionTestMethod
    {
        /// <summary>
        /// Box method is 1 box (3 comparisons + some match instructions <= 15 instructions)
        /// </summary>
        BoundingBox,
        /// <summary>
        /// Sphere method is 1 subtract, 1 square length, 1 square and 1 comparison = 12 instructions
        /// </summary>
        BoundingSphere
    }
    /// <summary>
    /// Used when performing a BoundingBox intersection result.
    /// </summary>
    public enum IntersectionResult
    {
        /// <summary>
        /// Zero, the default value, so an uninitialised result reads as no intersection.
        /// </summary>
        None,
        /// <summary>
        /// The 'A' Object contains the 'B'.
        /// </summary>
        Contains,
        /// <summary>
        /// The 'B' Object is contained by 'A'
        /// </summary>
        Contained,
        /// <summary>
        /// The 'A' Object is partially contained by 'B'.
        /// </summary>
        Partial
    }
    /// <summary>
    /// Defines a BoundingBox mesh.
    /// </summary>
    public struct MeshBoundingBox
    {
        /// <summary>
        /// Box minimum X,Y,Z values in relation to the mesh origin 0.
        /// </summary>
        public Vector3 Min;
        /// <summary>
        /// Box maximum X,Y,Z values in relation to the mesh origin 0.
        /// </summary>
        public Vector3 Max;
        /// <summary>
        /// Array of box vertices for origin 0.
        /// </summary>
        public Vector3[] Corners;
    }
    /// <summary>
    /// Defines a BoundingSphere mesh.
    /// </summary>
    public struct MeshBoundingSphere
    {
        /// <summary>
        /// Sphere center (X, Y, Z).
        /// </summary>
        public Vector3 Center;
        /// <summary>
        /// Sphere radius.
        /// </summary>
        public float Radius;
    }
}
