/*
 * Holds the shared state and behaviour of a Direct3D mesh that can be positioned, scaled, rotated,
 * linked to a parent, drawn and tested for collisions. A subclass builds a Mesh and hands it to
 * Initialize, which loads the default and shadow materials and computes local bounds. The subclass
 * then stores the device in d3dDev, which Render and RenderPlanarShadow draw through. Setters for
 * position, rotation, scale and pivot raise the changed flag, which tells GetBoundingBox and
 * GetBoundingSphere to rebuild their world-space copies from GetWorldMatrix. Both drawing methods
 * choose their passes from the renderSettings flags.
 */
using System;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using System.Drawing;
using System.Windows.Forms;
using TORVATIA.D3DControls;

namespace TORVATIA.D3DControls.Components
{
    /// <summary>
    /// A subclass supplies the Mesh through Initialize and must set d3dDev, since every drawing
    /// call here goes through that device.
    /// </summary>
    public abstract class D3DMeshBase : ID3DMesh, IDisposable
    {
        /// <summary>
        /// Set once Dispose has run, so later calls to Dispose do nothing.
        /// </summary>
        protected bool						disposed					= false;
        /// <summary>
        /// Chooses which bound Intersects uses for this mesh; the shown subclasses set BoundingBox.
        /// </summary>
        protected CollisionTestMethod		collisionMethod;

        protected Mesh						mesh					;
        /// <summary>
        /// Raised by the transform setters; GetBoundingBox and GetBoundingSphere recompute their
        /// world-space bounds while it is true. Nothing in this class clears it, so once set each
        /// call rebuilds them.
        /// </summary>
        protected bool						changed						=		false;
        protected float						x;
        protected float						y;
        protected float						z;
        protected float						yaw;
        protected float						pitch;
        protected float						roll;
        protected float						scaleX;
        protected float						scaleY;
        protected float						scaleZ;
        protected float						specSharpness;
        /// <summary>
        /// Local-space bounds computed once from the vertex buffer in Initialize; the two
        /// world-space fields below are caches derived from these and the world matrix.
        /// </summary>
        protected MeshBoundingBox			boundingBox;
        protected MeshBoundingSphere		boundingSphere;
        protected MeshBoundingBox			worldSpaceBoundingBox;
        protected MeshBoundingSphere		worldSpaceBoundingSphere;

        protected Device					d3dDev						=		null;
        protected Material					defaultMaterial;
        protected Material					wireMaterial;
        protected Material					shadMaterial;
        protected Color						wireColor;
        protected Color						diffuse;
        protected Color						ambient;
        protected Color						specular;
        protected Color						emissive;
        /// <summary>
        /// Per-subset materials and textures, used only when UseCustomMaterials or
        /// UseMaterialsForWireFrame is set; index i pairs with mesh subset i.
        /// </summary>
        protected Material[]				materials					=		null;
        protected Texture[]					textures					=		null;
        /// <summary>
        /// By default the mesh is drawn solid, with its own world transform set on the device.
        /// </summary>
        protected RenderOptions				renderSettings				=		RenderOptions.SetWorldTransform | RenderOptions.RenderSolidMesh;
        /// <summary>
        /// renderStates are applied before drawing in Render and renderStateReset after it, so a
        /// caller can put the device back to its prior values; RenderPlanarShadow uses neither.
        /// </summary>
        protected RenderStateValue[]		renderStates				=		null;
        protected RenderStateValue[]		renderStateReset			=		null;
        /// <summary>
        /// Offset applied before scale and rotation, so the mesh scales and turns about the local
        /// point at minus this offset; a pivot of (0,-1,0) makes it turn about local (0,1,0).
        /// </summary>
        protected Vector3					pivot;
        
        /// <summary>
        /// When set, GetWorldMatrix appends the parent's world matrix, so this mesh's position,
        /// rotation and scale become relative to the parent.
        /// </summary>
        protected ID3DMesh					parentMesh					= null;

        // Constructor for D3DMeshBase class. 
        public D3DMeshBase()
        {
            // Zero pivot and unit scale, with position and angles also starting at zero, make the
            // initial world matrix the identity.
            pivot.X = pivot.Y = pivot.Z = 0;
            scaleX = scaleY = scaleZ = 1;
        }

        // Destructor
        ~D3DMeshBase()
        {
            // Runs the same release as an explicit Dispose call.
            Dispose();
        }

        // Implementation of IDisposable interface.
        public virtual void Dispose()
        {
            // The disposed flag makes a second call do nothing.
            if (!disposed)
            {
                if (mesh != null)
                {
                    mesh.Dispose();
                    mesh = null;
                }
                if (textures != null)
                {
                    // Each non-null texture is released and its slot cleared before the array
                    // itself is dropped.
                    for (int i=0; i < textures.Length; i++)
                    {
                        if (textures[i] != null)
                        {
                            textures[i].Dispose();
                            textures[i] = null;
                        }
                    }
                    textures = null;
                }

                // Suppressing finalization here stops the destructor from running Dispose again
                // after an explicit call.
                GC.SuppressFinalize(this);
                disposed = true;
            }
        }
        
        // Render this Mesh.
        public virtual void Render()
        {
            // With neither solid nor wireframe set there is nothing to draw, and no device state
            // is touched.
            if ((renderSettings & (RenderOptions.RenderSolidMesh | RenderOptions.RenderWireFrame)) == 0)
            {
                return;
            }
            
            // Set absolute render states. As devices remember their render states
            // Assume all other render states are default. Key difference is no state block here.

            if (renderStates != null)
            {
                // States are applied in array order, before the world transform and fill mode are
                // set below.
                for (int i = 0; i < renderStates.Length; i++)
                {
                    d3dDev.SetRenderState(renderStates[i].State, renderStates[i].Value);
                }
            }

            if ((renderSettings & RenderOptions.SetWorldTransform) == RenderOptions.SetWorldTransform)
            {
                // Without this flag the device keeps whatever world matrix was last set, so the
                // caller positions the mesh itself.
                d3dDev.Transform.World = GetWorldMatrix();
            }

            // Solid and wireframe are separate passes; with both flags set the wireframe is drawn
            // over the solid mesh.
            if ((renderSettings & RenderOptions.RenderSolidMesh) == RenderOptions.RenderSolidMesh)
            {
                d3dDev.RenderState.FillMode = FillMode.Solid;	

                // Custom path: subset i is drawn with materials[i] and, when the textures array
                // reaches that far, textures[i]; subsets past the end of textures keep the texture
                // bound for the previous subset. Both arrays must be assigned for this path.
                if ((renderSettings & RenderOptions.UseCustomMaterials) == RenderOptions.UseCustomMaterials)
                {
                    for (int i=0; i < materials.Length; i++)
                    {
                        d3dDev.Material = materials[i];

                        if (textures.Length > i)
                        {
                            d3dDev.SetTexture(0, textures[i]);
                        }

                        mesh.DrawSubset(i);
                    }
                }
                else
                {
                    // Default path: one material for the whole mesh, with texturing turned off
                    // before DrawMesh draws the subsets.
                    d3dDev.Material = defaultMaterial;
                    d3dDev.SetTexture(0, null);
                    DrawMesh();
                }
            }

            if ((renderSettings & RenderOptions.RenderWireFrame) == RenderOptions.RenderWireFrame)
            {
                d3dDev.RenderState.FillMode = FillMode.WireFrame;

                // Same per-subset drawing as the solid pass, but with the wireframe fill mode.
                if ((renderSettings & RenderOptions.UseMaterialsForWireFrame) == RenderOptions.UseMaterialsForWireFrame)
                {
                    for (int i=0; i < materials.Length; i++)
                    {
                        d3dDev.Material = materials[i];

                        if (textures.Length > i)
                        {
                            d3dDev.SetTexture(0, textures[i]);
                        }

                        mesh.DrawSubset(i);
                    }
                }
                else
                {
                    // The whole mesh is outlined with the wire material; no texture is set here,
                    // so the stage keeps whatever the solid pass or earlier drawing left bound.
                    d3dDev.Material = wireMaterial;
                    DrawMesh();
                }
            }

            // Applied last so the states set at the start do not carry over into later drawing.
            if (renderStateReset != null)
            {
                for (int i = 0; i < renderStateReset.Length; i++)
                {
                    d3dDev.SetRenderState(renderStateReset[i].State, renderStateReset[i].Value);
                }
            }
        }

        // Render The planar shadow.
        public virtual void RenderPlanarShadow(Plane groundPlane, Light light, bool allowDoubleBlending)
        {
            // No shadow is cast when the mesh itself would not be drawn.
            if ((renderSettings & (RenderOptions.RenderSolidMesh | RenderOptions.RenderWireFrame)) == 0)
            {
                return;
            }
            
            // Calculate H2OL (the shadow matrix).
            float lightPosW = 1;

            // A w of 0 treats the light as infinitely far away, so the vector is a direction and
            // the shadow rays are parallel; a w of 1 makes it a point from which the rays spread.
            if (light.Type == LightType.Directional)
            {
                lightPosW = 0;
            }

            Matrix shadowMatrix = new Matrix();					
            // A directional light fills the vector with its direction; other lights use their
            // position.
            Vector4 lightPos = (light.Type == LightType.Directional)
                ? new Vector4(light.XDirection, light.YDirection, light.ZDirection, lightPosW)
                : new Vector4(light.XPosition, light.YPosition, light.ZPosition, lightPosW);

            // Shadow builds the matrix that flattens geometry onto groundPlane along the rays from
            // lightPos.
            shadowMatrix.Shadow(lightPos, groundPlane);

            // Combine all xforms into one (world * shadow).
            d3dDev.Transform.World = this.GetWorldMatrix() * Matrix.Translation(0, 0, 0) * shadowMatrix;

            // The stencil test passes only where the stencil value is 0 and increments it on pass,
            // so each pixel takes the shadow once even where flattened triangles overlap. This
            // relies on the stencil buffer holding 0 under the shadow before the call.
            if (!allowDoubleBlending)
            {
                // Enable stencil.
                d3dDev.RenderState.StencilEnable = true;
                d3dDev.RenderState.StencilFunction = Compare.Equal;
                d3dDev.RenderState.ReferenceStencil = 0;
                d3dDev.RenderState.StencilMask = -1;
                d3dDev.RenderState.StencilWriteMask = -1;
                d3dDev.RenderState.StencilZBufferFail = StencilOperation.Keep;
                d3dDev.RenderState.StencilFail = StencilOperation.Keep;
                d3dDev.RenderState.StencilPass = StencilOperation.Increment;
            }

            // Alpha blend the shadow.
            d3dDev.RenderState.AlphaBlendEnable = true;
            // Standard alpha blending: with the default shadow alpha of 127 out of 255, the shadow
            // darkens the scene by about half.
            d3dDev.RenderState.SourceBlend = Blend.SourceAlpha;
            d3dDev.RenderState.DestinationBlend = Blend.InvSourceAlpha;

            // Disable z-buffering.
            d3dDev.RenderState.ZBufferEnable = false;

            // Render the shadow.

            if ((renderSettings & RenderOptions.RenderSolidMesh) == RenderOptions.RenderSolidMesh)
            {
                // The shadow follows the mesh's own fill mode, solid when solid drawing is on and
                // wireframe otherwise.
                d3dDev.RenderState.FillMode = FillMode.Solid;
            }
            else
            {
                d3dDev.RenderState.FillMode = FillMode.WireFrame;
            }

            // The shadow material replaces any per-subset materials and textures; DrawMesh still
            // chooses which subsets to draw.
            d3dDev.Material = shadMaterial;
            d3dDev.SetTexture(0, null);
            DrawMesh();

            // Restore render states.
            d3dDev.RenderState.ZBufferEnable = true;
            // Z-buffering is switched back on and blending off whatever they were before the call.
            // The world transform is left as the combined shadow matrix.
            d3dDev.RenderState.AlphaBlendEnable = false;

            if (!allowDoubleBlending)
            {
                d3dDev.RenderState.StencilEnable = false;
            }
        }

        // Set the shadow opacity.
        public virtual void SetPlanarShadowOpacity(float shadowOpacity)
        {
            // Only the alpha of the shadow's diffuse colour changes. That alpha is the source
            // factor when the shadow is blended, so 0 hides the shadow and 1 draws it solid black.
            Microsoft.DirectX.Direct3D.ColorValue shadCol = new ColorValue();

            shadCol = shadMaterial.DiffuseColor;
            shadCol.Alpha = shadowOpacity;
            shadMaterial.DiffuseColor = shadCol;
        }

        // Get the world matrix. 
        public virtual Matrix GetWorldMatrix()
        {
            // Row-vector order: a point is moved by the pivot, then scaled, rotated, moved to the
            // position and finally taken into the parent's space. With pivot (0,-1,0), scale 2, no
            // rotation and position (5,0,0), local (0,1,0) becomes (0,0,0), then (5,0,0).
            if (parentMesh != null)
            {
                return	Matrix.Translation(pivot.X, pivot.Y, pivot.Z) *
                        Matrix.Scaling(scaleX, scaleY, scaleZ) *
                        Matrix.RotationYawPitchRoll(yaw, pitch, roll) *
                        Matrix.Translation(x, y, z) *
                        parentMesh.GetWorldMatrix();
            }
            else
            {
                return  Matrix.Translation(pivot.X, pivot.Y, pivot.Z) *
                        Matrix.Scaling(scaleX, scaleY, scaleZ) *
                        Matrix.RotationYawPitchRoll(yaw, pitch, roll) *
                        Matrix.Translation(x, y, z);
            }
        }

        // Link this D3DMesh to a parent D3DMesh. When the parent moves this mesh will move with it.
        public virtual void Link(ID3DMesh parentMesh, Vector3 linkPosition)
        {
            // Parent is set before Position, so GetWorldMatrix reads linkPosition as an offset in
            // the parent's space.
            this.Parent = parentMesh;
            this.Position = linkPosition;		// Set the position of this mesh relative to parent.
        }

        // Tests for an intersection between 3D Meshes.
        public virtual bool Intersects(ID3DMesh mesh)
        {
            // Each side tests with its own chosen bound. A mixed box and sphere pair uses the
            // sphere-box test whichever mesh holds the sphere, and any other method value reports
            // no hit.
            switch (collisionMethod)
            {
                case CollisionTestMethod.BoundingBox:
                    if (mesh.CollisionDetectionMethod == CollisionTestMethod.BoundingBox)
                    {
                        return Util.Intersects(this.GetBoundingBox(), mesh.GetBoundingBox());
                    }
                    else
                    {
                        return Util.Intersects(mesh.GetBoundingSphere(), this.GetBoundingBox());
                    }
                case CollisionTestMethod.BoundingSphere:
                    if (mesh.CollisionDetectionMethod == CollisionTestMethod.BoundingBox)
                    {
                        return Util.Intersects(this.GetBoundingSphere(), mesh.GetBoundingBox());
                    }
                    else
                    {
                        return Util.Intersects(this.GetBoundingSphere(), mesh.GetBoundingSphere());
                    }
                default:
                    return false;
            }
        }

        // Gets the Bounding Box for this Mesh in world space.
        public virtual MeshBoundingBox GetBoundingBox()
        {
            // The world box is rebuilt when the transform has changed or the box has never been
            // built; otherwise the cached box is returned.
            if ((changed) || (worldSpaceBoundingBox.Corners == null))
            {
                // Get the transformed bounding box corner vertices.
                Vector3[] tranformedCorners = Vector3.TransformCoordinate(boundingBox.Corners, this.GetWorldMatrix());

                // Both extremes start at the first corner so the loop only compares the remaining
                // ones; the loop reads corners 1 to 7, so at least eight are needed.
                Vector3 min                         = new Vector3(0, 0, 0);
                Vector3 max                         = new Vector3(0, 0, 0);
                min.X = max.X                       = tranformedCorners[0].X;
                min.Y = max.Y                       = tranformedCorners[0].Y;
                min.Z = max.Z                       = tranformedCorners[0].Z;

                int i;

                // Calculate the new minimum and maximum vertex values for Mesh.
                for (i=1; i < 8; i++) 
                {
                    // The result is the axis-aligned box around the transformed corners, which
                    // grows under rotation: a local cube from -1 to 1 turned 45 degrees in yaw
                    // spans about -1.41 to 1.41 in X and Z.
                    if (tranformedCorners[i].X < min.X) 
                    {
                        min.X =   tranformedCorners[i].X;
                    }
                    if (tranformedCorners[i].X > max.X) 
                    {
                        max.X =   tranformedCorners[i].X;
                    }
                    if (tranformedCorners[i].Y < min.Y) 
                    {
                        min.Y =   tranformedCorners[i].Y;
                    }
                    if (tranformedCorners[i].Y > max.Y) 
                    {
                        max.Y =   tranformedCorners[i].Y;
                    }
                    if (tranformedCorners[i].Z < min.Z) 
                    {
                        min.Z =   tranformedCorners[i].Z;
                    }
                    if (tranformedCorners[i].Z > max.Z) 
                    {
                        max.Z =   tranformedCorners[i].Z;
                    }
                }

                // Return the Bounding Box in world space.
                return worldSpaceBoundingBox = Util.CreateBoundingBox(min, max);
            }
            // With an unchanged transform the cached box is returned without any work.
            return worldSpaceBoundingBox;
        }

        // Gets the Bounding Sphere for this Mesh in world space.
        public virtual MeshBoundingSphere GetBoundingSphere()
        {
            // Unlike the box, the sphere is rebuilt only while changed is true; Initialize raises
            // changed, so the first call after it computes the sphere.
            if (changed)
            {
                worldSpaceBoundingSphere.Center             = Vector3.TransformCoordinate(boundingSphere.Center, this.GetWorldMatrix());
                // The largest axis scale times the local radius keeps the sphere enclosing under
                // uneven scale: a scale of (1,3,2) with radius 5 gives 15. The center is the local
                // center transformed by the full world matrix.
                worldSpaceBoundingSphere.Radius             = Math.Max(scaleZ, Math.Max(scaleX, scaleY)) * boundingSphere.Radius;
            }
            return worldSpaceBoundingSphere;
        }

        // Used to move this Mesh.
        public virtual void Move(float xAmount, float yAmount, float zAmount)
        {
            // The arguments become the new position; they are not added to the current one.
            this.x				= xAmount;
            this.y				= yAmount;
            this.z				= zAmount;
            changed				= true;
        }

        // Used to scale this Mesh.
        public virtual void SetScale(float amount)
        {
            this.scaleX			= amount;
            this.scaleY			= amount;
            this.scaleZ			= amount;
            changed				= true;
        }

        // Used to scale this Mesh.
        public virtual void SetScale(float xAmount, float yAmount, float zAmount)
        {
            this.scaleX			= xAmount;
            this.scaleY			= yAmount;
            this.scaleZ			= zAmount;
            changed				= true;
        }

        // Used to get the 3D "width" of this Mesh.
        public virtual float GetWidth()
        {
            // Width is the local box extent on X times the X scale, so rotation and any parent
            // scale are not included: extent 4 with scale 2.5 gives 10.
            return (boundingBox.Max.X - boundingBox.Min.X) * scaleX;
        }

        // Used to get the 3D "height" of this Mesh.
        public virtual float GetHeight()
        {
            // Same calculation as GetWidth on the Y axis.
            return (boundingBox.Max.Y - boundingBox.Min.Y) * scaleY;
        }

        // Used to get the 3D "depth" of this Mesh.
        public virtual float GetDepth()
        {
            // Same calculation as GetWidth on the Z axis.
            return (boundingBox.Max.Z - boundingBox.Min.Z) * scaleZ;
        }

        // Used to set the 3D "width" of this Mesh.
        public virtual void SetWidth(float width)
        {
            // A mesh that is flat on this axis has no extent to divide by, so the scale is left
            // unchanged and changed is not raised.
            if ((boundingBox.Max.X - boundingBox.Min.X) == 0)
            {
                return;
            }

            if (width > 0)
            {
                // This is the scale that makes the local extent span the requested width: a local
                // extent of 4 with width 10 gives scaleX 2.5. A zero or negative width collapses
                // the axis to scale 0.
                this.scaleX = width / (boundingBox.Max.X - boundingBox.Min.X);
            }
            else
            {
                this.scaleX = 0;
            }
            changed = true;
        }

        // Used to set the 3D "width" of this Mesh. Can specify whether the scale should be uniform.
        public virtual void SetWidth(float width, bool uniformScale)
        {
            // Same rules as SetWidth(float), but with uniformScale the X scale is copied to Y and
            // Z so the mesh keeps its proportions.
            if ((boundingBox.Max.X - boundingBox.Min.X) == 0)
            {
                return;
            }

            if (width > 0)
            {
                this.scaleX = width / (boundingBox.Max.X - boundingBox.Min.X);
            }
            else
            {
                this.scaleX = 0;
            }

            if (uniformScale)
            {
                scaleY = scaleX;
                scaleZ = scaleX;
            }

            changed = true;
        }

        // Used to set the 3D "height" of this Mesh.
        public virtual void SetHeight(float height)
        {
            // Same rules as SetWidth on the Y axis: height 6 over a local extent of 3 gives scaleY
            // 2.
            if ((boundingBox.Max.Y - boundingBox.Min.Y) == 0)
            {
                return;
            }

            if (height > 0)
            {
                this.scaleY = height / (boundingBox.Max.Y - boundingBox.Min.Y);
            }
            else
            {
                this.scaleY = 0;
            }
            changed = true;
        }

        // Used to set the 3D "height" of this Mesh. Can specify whether the scale should be uniform.
        public virtual void SetHeight(float height, bool uniformScale)
        {
            // With uniformScale the computed Y scale is copied to X and Z.
            if ((boundingBox.Max.Y - boundingBox.Min.Y) == 0)
            {
                return;
            }

            if (height > 0)
            {
                this.scaleY = height / (boundingBox.Max.Y - boundingBox.Min.Y);
            }
            else
            {
                this.scaleY = 0;
            }

            if (uniformScale)
            {
                scaleX = scaleY;
                scaleZ = scaleY;
            }

            changed = true;
        }

        // Used to set the 3D "depth" of this Mesh.
        public virtual void SetDepth(float depth)
        {
            // Same rules as SetWidth on the Z axis.
            if ((boundingBox.Max.Z - boundingBox.Min.Z) == 0)
            {
                return;
            }

            if (depth > 0)
            {
                this.scaleZ = depth / (boundingBox.Max.Z - boundingBox.Min.Z);
            }
            else
            {
                this.scaleZ = 0;
            }
            changed = true;
        }

        // Used to set the 3D "depth" of this Mesh. Can specify whether the scale should be uniform.
        public virtual void SetDepth(float depth, bool uniformScale)
        {
            // With uniformScale the computed Z scale is copied to X and Y.
            if ((boundingBox.Max.Z - boundingBox.Min.Z) == 0)
            {
                return;
            }

            if (depth > 0)
            {
                this.scaleZ = depth / (boundingBox.Max.Z - boundingBox.Min.Z);
            }
            else
            {
                this.scaleZ = 0;
            }

            if (uniformScale)
            {
                scaleX = scaleZ;
                scaleY = scaleZ;
            }
            
            changed = true;
        }

        // Used to set the bounding size of this Mesh.
        public virtual void SetSize(float width, float height, float depth)
        {
            // Each axis is handled on its own, so an axis with zero local extent keeps its old
            // scale while the others change; changed is raised even when no scale changed.
            SetWidth(width);
            SetHeight(height);
            SetDepth(depth);
            changed = true;
        }

        // Called to render the Mesh itself
        protected virtual void DrawMesh()
        {
            // With custom materials one subset is drawn per material, or only subset 0 when no
            // array is set. Otherwise every attribute subset is drawn, falling back to subset 0
            // when the mesh reports no attributes.
            if ((renderSettings & RenderOptions.UseCustomMaterials) == RenderOptions.UseCustomMaterials)
            {
                if (materials != null)
                {
                    for (int i = 0; i < materials.Length; i++)
                    {
                        mesh.DrawSubset(i);
                    }
                }
                else
                {
                    mesh.DrawSubset(0);
                }
            }
            else
            {
                if (mesh.NumberAttributes == 0)
                {
                    mesh.DrawSubset(0);
                }
                else
                {
                    for (int i = 0; i < mesh.NumberAttributes; i++)
                    {
                        mesh.DrawSubset(i);
                    }
                }
            }
        }

        // Initializes this Mesh. Default settings are used for all states and vertex colors.
        protected virtual bool Initialize(Mesh createdMesh)
        {
            try
            {
                // The mesh is stored before anything else, so it stays assigned even when a later
                // step fails and false is returned.
                mesh = createdMesh;
                
                // The default material is built from the diffuse, ambient, specular, emissive and
                // specSharpness fields as they are at this point; the base constructor sets none
                // of them.
                if (!LoadDefaultMaterial()) 
                {
                    throw new Exception("Loading default material failed.");
                }

                boundingBox      = new MeshBoundingBox();
                boundingSphere   = new MeshBoundingSphere();

                // Lock the vertex buffer to generate a simple bounding box
                using (VertexBuffer vb = mesh.VertexBuffer)
                {
                    // Locking at offset 0 with size 0 maps the whole buffer. Both bounds are
                    // computed from the same mapped stream, and the finally block unlocks it even
                    // if a computation throws.
                    GraphicsStream stm = vb.Lock(0, 0, 0);
                    try
                    {
                        Geometry.ComputeBoundingBox(stm, mesh.NumberVertices, mesh.VertexFormat, out boundingBox.Min, out boundingBox.Max);
                        // GetBoundingBox transforms the corners kept here into world space.
                        boundingBox.Corners = Util.CreateBoundingBoxCorners(boundingBox.Min, boundingBox.Max);
                        boundingSphere.Radius = Geometry.ComputeBoundingSphere(stm, mesh.NumberVertices, mesh.VertexFormat, out boundingSphere.Center);
                    }
                    finally
                    {
                        vb.Unlock();
                    }
                }
                // Raising changed makes the first GetBoundingBox or GetBoundingSphere call build
                // the world-space bounds.
                changed = true;

                return true;
            }
            catch (Exception)
            {
                // Any failure, including the default material one thrown above, is reported only
                // as false; the shown subclasses turn that into an exception.
                return false;
            }
        }

        // Loads the default solid Mesh Material.
        protected virtual bool LoadDefaultMaterial()
        {
            try
            {
                defaultMaterial = new Material();
                
                defaultMaterial.Diffuse = diffuse;
                defaultMaterial.Ambient = ambient;
                defaultMaterial.Specular = specular;
                defaultMaterial.Emissive = emissive;
                defaultMaterial.SpecularSharpness = specSharpness;

                // Half-transparent black, alpha 127 of 255; SetPlanarShadowOpacity can change the
                // alpha later.
                Color shadowColor = Color.FromArgb(127, Color.Black);
                shadMaterial = new Material();

                shadMaterial.Ambient = shadowColor;
                shadMaterial.Diffuse = shadowColor;
                shadMaterial.Specular = shadowColor;
                shadMaterial.SpecularSharpness = 1.0f;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // Loads the Wireframe Mesh Material.
        protected virtual bool LoadWireMaterial()
        {
            try
            {
                // The wire material gets only a diffuse colour, taken from wireColor; the
                // WireColor property keeps the two in step afterwards.
                wireMaterial = new Material();
                wireMaterial.Diffuse = wireColor;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }       


        public RenderOptions	RenderSettings
        {
            get { return renderSettings; }
            set { renderSettings = value; }
        }

        /// <summary>
        /// The assigned arrays are read on each Render call; null skips that step.
        /// </summary>
        public RenderStateValue[] RenderStates
        {
            get { return renderStates; }
            set { renderStates = value; }
        }

        public RenderStateValue[] RenderStatesReset
        {
            get { return renderStateReset; }
            set { renderStateReset = value; }
        }

        /// <summary>
        /// Exposes the stored Mesh, which Dispose still releases.
        /// </summary>
        public Mesh	D3DXMesh
        {
            get { return mesh; } 
        }

        public CollisionTestMethod	CollisionDetectionMethod
        {
            get { return collisionMethod; }
            set { collisionMethod = value; }
        }

        /// <summary>
        /// Assigning these arrays alone does not switch on per-subset drawing; the
        /// UseCustomMaterials and UseMaterialsForWireFrame flags do.
        /// </summary>
        public virtual Material[]	Materials
        {
            get { return materials; }
            set { materials = value; }
        }

        /// <summary>
        /// Textures assigned here are released by Dispose.
        /// </summary>
        public virtual Texture[]	Textures
        {
            get { return textures; }
            set { textures = value; }
        }

        /// <summary>
        /// These colour properties read and write defaultMaterial directly; the diffuse, ambient,
        /// specular and emissive fields only seed it in LoadDefaultMaterial and are not updated
        /// here.
        /// </summary>
        public virtual Color Diffuse
        {
            get
            {
                return defaultMaterial.Diffuse;
            }
            set
            {
                defaultMaterial.Diffuse = value;
            }
        }

        public virtual Color Ambient
        {
            get
            {
                return defaultMaterial.Ambient;
            }
            set
            {
                defaultMaterial.Ambient = value;
            }
        }
        
        public virtual Color Specular
        {
            get
            {
                return defaultMaterial.Specular;
            }
            set
            {
                defaultMaterial.Specular = value;
            }
        }

        public virtual Color Emissive
        {
            get 
            {
                return defaultMaterial.Emissive;
            }
            set 
            {
                defaultMaterial.Emissive = value;
            }
        }

        /// <summary>
        /// Setting updates both the field and the wire material, so a later LoadWireMaterial keeps
        /// the same colour.
        /// </summary>
        public virtual Color WireColor
        {
            get 
            {
                return wireColor;
            }
            set 
            {
                wireColor = value;
                wireMaterial.Diffuse = wireColor;
            }
        }

        public virtual float SpecularSharpness
        {
            get 
            {
                return defaultMaterial.SpecularSharpness;
            }    
            set 
            {
                // Written to both the field and the material so a later LoadDefaultMaterial keeps
                // the same sharpness.
                specSharpness = defaultMaterial.SpecularSharpness = value;
                
            }        
        }

        /// <summary>
        /// Always raises changed, even when the new position equals the old one; the single-axis
        /// setters below raise it only when the value differs.
        /// </summary>
        public virtual Vector3 Position
        {
            get
            {
                return new Vector3(x, y, z);
            }
            set
            {
                x = value.X;
                y = value.Y;
                z = value.Z;
                changed = true;
            }
        }

        public virtual Vector3 Scale
        {
            get
            {
                return new Vector3(scaleX, scaleY, scaleZ);
            }
            set
            {
                scaleX = value.X;
                scaleY = value.Y; 
                scaleZ = value.Z;
                changed = true;
            }
        }

        public float X
        {
            get
            {
                return x;
            }
            set
            {
                // An unchanged value leaves the changed flag alone, so the cached bounds are kept.
                if (value != x)
                {
                    x = value;
                    changed = true;
                }
            }
        }

        public float Y
        {
            get
            {
                return y;
            }
            set
            {
                if (value != y)
                {
                    y = value;
                    changed = true;
                }
            }
        }

        public float Z
        {
            get
            {
                return z;
            }
            set
            {
                if (value != z)
                {
                    z = value;
                    changed = true;
                }
            }
        }

        public float Yaw
        {
            get
            {
                return yaw;
            }
            set
            {
                if (value != yaw)
                {
                    yaw = value;
                    changed = true;
                }
            }
        }

        public float Pitch
        {
            get
            {
                return pitch;
            }
            set
            {
                if (value != pitch)
                {
                    pitch = value;
                    changed = true;
                }
            }
        }

        public float Roll
        {
            get
            {
                return roll;
            }
            set
            {
                if (value != roll)
                {
                    roll = value;
                    changed = true;
                }
            }
        }

        public float ScaleX
        {
            get
            {
                return scaleX;
            }
            set
            {
                if (value != scaleX)
                {
                    scaleX = value;
                    changed = true;
                }
            }
        }

        public float ScaleY
        {
            get
            {
                return scaleY;
            }
            set
            {
                if (value != scaleY)
                {
                    scaleY = value;
                    changed = true;
                }
            }
        }

        public float ScaleZ
        {
            get
            {
                return scaleZ;
            }
            set
            {
                if (value != scaleZ)
                {
                    scaleZ = value;
                    changed = true;
                }
            }
        }

        /// <summary>
        /// Moving the pivot shifts the mesh and its world-space bounds, so a different value raises
        /// changed.
        /// </summary>
        public Vector3 PivotOffset
        {
            get
            {
                return pivot;
            }
            set
            {
                if (value != pivot)
                {
                    pivot = value;
                    changed = true;
                }
            }
        }

        public float PivotOffsetX
        {
            get
            {
                return pivot.X;
            }
            set
            {
                if (value != pivot.X)
                {
                    pivot.X = value;
                    changed = true;
                }
            }
        }

        public float PivotOffsetY
        {
            get
            {
                return pivot.Y;
            }
            set
            {
                if (value != pivot.Y)
                {
                    pivot.Y = value;
                    changed = true;
                }
            }
        }

        public float PivotOffsetZ
        {
            get
            {
                return pivot.Z;
            }
            set
            {
                if (value != pivot.Z)
                {
                    pivot.Z = value;
                    changed = true;
                }
            }
        }

        /// <summary>
        /// Link sets this together with a position relative to the new parent.
        /// </summary>
        public ID3DMesh		Parent
        {
            get { return parentMesh; }
            set { parentMesh = value; }
        }

    } // End of class
} // End of namespace
