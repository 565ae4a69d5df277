using System;
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using TORVATIA.D3DControls;
namespace TORVATIA.D3DControls.Components
{
    /// <summary>
    /// Defines an TORVATIA.D3DControls.Components.D3DSimpleSurface mesh.
    /// </summary>
    public interface ID3DMesh : IDisposable
    {
        /// <summary>
        ///  Renders the mesh utilizing the rendering options discussed in the RenderSettings property
        /// </summary>
        void Render();
        /// <summary>
        ///  Renders a mesh planar shadow.
        /// </summary>
        /// <param name="groundPlane">The plane to render the shadow on, typically a floor.</param>
        /// <param name="light">Light source. Point, Spot and Directional light sources are supported (No shadow rendering is required/done for Ambient)</param>
        /// <param name="allowDoubleBlending">True to reset the destination blend mode after lifting the Z offset so that mesh shadows may overlap. Note that there is a slight performance hit under this setting as its required to set RenderStateS before and after each shadow render.</param>
        void RenderPlanarShadow( Plane groundPlane, Light light, bool allowDoubleBlending );
        /// <summary>
        /// Sets the planar shadow opacity to blend from.
        /// </summary>
        /// <param name="shadowOpacity">Opacity ( 0 - Transparent to 100 - Dark )</param>
        void SetPlanarShadowOpacity( float shadowOpacity );
        /// <summary>
        /// Gets a mesh world transformation matrix object which describes where the mesh should be rendered. This is typically only used when the mesh itself is the ParentMesh for another mesh, and that mesh is required to position itself relative to the parent.
        /// </summary>
        /// <returns></returns>
        Matrix GetWorldMatrix();
        /// <summary>
        /// Links the mesh to a parent mesh in which case the mesh will inherit the parents position, along with the attached position change.
        /// </summary>
        /// <param name="parentMesh">The ParentMesh to link too. Typically this is the level, or player.</param>
        /// <param name="linkPosition">Screen position relative to the parent. This position represents the center of the parent mesh.</param>
        void Link( ID3DMesh parentMesh, Vector3 linkPosition );
        /// <summary>
        /// Determines wether a mesh intersects with another mesh based on its Collision Detection Method (Bounding Sphere or Bounding Box)
        /// </summary>
        /// <param name="mesh">Mesh to check</param>
        /// <returns>True if this mesh intersects with the passed in mesh.</returns>
        bool Intersects( ID3DMesh mesh );
        /// <summary>
        /// Gets a mesh axis aligned minimum and maximum XYZ values.
        /// </summary>
        /// <returns>MeshBondingBox</returns>
        MeshBoundingBox GetBoundingBox();
        /// <summary>
        /// Gets a mesh bounding sphere relative to the meshes MeshBondingBox.
        /// </summary>
        /// <returns>MeshBondingSphere</returns>
        MeshBoundingSphere GetBoundingSphere();
        /// <summary>
        /// Moves the mesh along X, Y, and Z.
        /// </summary>
        /// <param name="xAmount">Amount of movement along X.</param>
        /// <param name="yAmount">Amount of movement along Y.</param>
        /// <param name="zAmount">Amount of movement along Z.</param>
        void Move( float xAmount, float yAmount, float zAmount );
        /// <summary>
        /// Scales the mesh along X, Y, and Z in one call. Direction is relative to the current scale.
        /// </summary>
        /// <param name="amount">Amount of scale.</param>
        void SetScale( float amount );
        /// <summary>
        /// Scales the mesh along X, Y, and Z in one call. Direction is relative to the current scale.
        /// </summary>
        /// <param name="xAmount">Amount of scale along X.</param>
        /// <param name="yAmount">Amount of scale along Y.</param>
        /// <param name="zAmount">Amount of scale along Z.</param>
        void SetScale( float xAmount, float yAmount, float zAmount );
        /// <summary>
        /// Returns the mesh absolute width, measured from the origin 0 MeshBoundingBox.
        /// </summary>
        /// <returns>Mesh Width.</returns>
        float GetWidth();
        /// <summary>
        /// Returns the mesh absolute height, measured from the origin 0 MeshBoundingBox.
        /// </summary>
        /// <returns>Mesh Height.</returns>
        float GetHeight();
        /// <summary>
        /// Returns the mesh absolute depth, measured from the origin 0 MeshBoundingBox.
        /// </summary>
        /// <returns>Mesh Depth.</returns>
        float GetDepth();
        /// <summary>
        /// Sets an absolute mesh width.
        /// </summary>
        /// <param name="width">Width.</param>
        void SetWidth( float width );
        /// <summary>
        /// Sets an absolute mesh width.
        /// </summary>
        /// <param name="width">Width.</param>
        /// <param name="uniformScale">True to preserve to proportions, false otherwise.</param>
        void SetWidth( float width, bool uniformScale );
        /// <summary>
        /// Sets an absolute mesh height.
        /// </summary>
        /// <param name="height">Height.</param>
        void SetHeight( float height );
        /// <summary>
        /// Sets an absolute mesh height.
        /// </summary>
        /// <param name="height">Height.</param>
        /// <param name="uniformScale">True to preserve to proportions, false otherwise.</param>
        void SetHeight( float height, bool uniformScale );
        /// <summary>
        /// Sets an absolute mesh depth.
        /// </summary>
        /// <param name="depth">Depth.</param>
        void SetDepth( float depth );
        /// <summary>
        /// Sets an absolute mesh depth.
        /// </summary>
        /// <param name="depth">Depth.</param>
        /// <param name="uniformScale">True to preserve to proportions, false otherwise.</param>
        void SetDepth( float depth, bool uniformScale );
        /// <summary>
        /// Simultaneously sets absolute mesh width, height, and depth.
        /// </summary>
        /// <param name="width">Width.</param>
        /// <param name="height">Height.</param>
        /// <param name="depth">Depth.</param>
        void SetSize( float width, float height, float depth );
        /// <summary>
        /// Gets/Sets mesh RenderOptions.
        /// </summary>
        RenderOptions RenderSettings
        {
            // D3DMeshBase sets UseCustomMaterials during X file loading, and clears it together
            // with UseMaterialsForWireFrame when the file has no materials.
            get;
            set;
        }
        /// <summary>
        /// Gets wrapped Direct3D X mesh.
        /// </summary>
        Mesh D3DXMesh
        {
            get;
        }
        /// <summary>
        /// Gets/Sets mesh collision detection method.
        /// </summary>
        /// <remarks>
        /// Box method is 1 box (3 comparisons + some match instructions <= 15 instructions)
        /// Sphere method is 1 subtract, 1 square length, 1 square and 1 comparison = 12 instructions
        /// </remarks>
        CollisionTestMethod CollisionDetectionMethod
        {
            // BoxMesh and CylinderMesh set this to BoundingBox, and SphereMesh sets it to
            // BoundingSphere.
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets an array of Direct3D materials to use while rendering this mesh.
        /// </summary>
        Material[] Materials
        {
            // For X file meshes, the Materials and Textures arrays have the same length, and
            // Textures can hold null entries.
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets an array of Direct3D textures to use while rendering this mesh.
        /// </summary>
        Texture[] Textures
        {
            // A null entry means the material at the same index is drawn without a texture.
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh material diffuse color.
        /// </summary>
        Color Diffuse
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh material ambient color.
        /// </summary>
        Color Ambient
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh material specular color.
        /// </summary>
        Color Specular
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh material emissive color.
        /// </summary>
        Color Emissive
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh wireframe color while rendering in wireframe render mode.
        /// </summary>
        Color WireColor
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh specular sharpness while rendering.
        /// </summary>
        float SpecularSharpness
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh position using X, Y and Z SCREEN coordinates.
        /// </summary>
        Vector3 Position
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh scale along X, Y, and Z SCREEN coordinates.
        /// By default mesh scale is equal to 1, effectivly scaling the mesh to its original size.
        /// </summary>
        Vector3 Scale
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh position along X SCREEN coordinates.
        /// </summary>
        float X
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh position along Y SCREEN coordinates.
        /// </summary>
        float Y
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh position along Z SCREEN coordinates.
        /// </summary>
        float Z
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh yaw along X SCREEN coordinates.
        /// </summary>
        float Yaw
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh pitch along Y SCREEN coordinates.
        /// </summary>
        float Pitch
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh roll along Z SCREEN coordinates.
        /// </summary>
        float Roll
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh scale along X SCREEN coordinates. 
        /// By default mesh Width property is equal to 1, effectively scaling the mesh to its original size.
        /// </summary>
        float ScaleX
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh scale along Y SCREEN coordinates. 
        /// By default mesh Height property is equal to 1, effectively scaling the mesh to its original size.
        /// </summary>
        float ScaleY
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh scale along Z SCREEN coordinates. 
        /// By default mesh Depth property is equal to 1, effectively scaling the mesh to its original size.
        /// </summary>
        float ScaleZ
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh pivot offset using X, Y and Z SCREEN coordinates.
        /// </summary>
        Vector3 PivotOffset
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh pivot offset along X SCREEN coordinates.
        /// </summary>
        float PivotOffsetX
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh pivot offset along Y SCREEN coordinates.
        /// </summary>
        float PivotOffsetY
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh pivot offset along Z SCREEN coordinates.
        /// </summary>
        float PivotOffsetZ
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/Sets mesh parent. The Parent mesh is the mesh this mesh will inherit its position, scale and rotation from, along with their attach changes.
        /// </summary>
        ID3DMesh Parent
        {
            get;
            set;
        }
    }
}
