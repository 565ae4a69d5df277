using System;
using Microsoft.DirectX.Direct3D;
namespace TORVATIA.D3DControls.Components
{
    /// <summary>
    /// Describes mesh rendering options.
    /// </summary>
    [Flags]
    public enum RenderOptions
    {
        /// <summary>
        /// No render options.
        /// </summary>
        None = 0,
        /// <summary>
        /// Transforms world matrix before rendering a mesh.
        /// </summary>
        SetWorldTransform = 1,
        /// <summary>
        /// Overrides default mesh materials with provided Materials[] and Textures[].
        /// </summary>
        UseCustomMaterials = 2,
        /// <summary>
        /// How mesh should be filled (Solid or Wire).
        /// </summary>
        RenderSolidMesh = 4,
        /// <summary>
        /// Renders in solid wire mode. (default = false)
        /// </summary>
        RenderWireFrame = 8,
        /// <summary>
        /// Renders using the additional effects passed for the mesh.
        /// </summary>
        RenderEffect = 16,
        /// <summary>
        /// When combining RenderWireFrame and RenderSolidMesh this option determines wether the mesh should be wire framed based on its materials, or using the WireColor property. (default = false [WireColor Property])
        /// </summary>
        UseMaterialsForWireFrame = 32
    }
    /// <summary>
    /// Describes mesh render state values to use while rendering.
    /// </summary>
    public struct RenderStateValue
    {
        /// <summary>
        /// Gets/Sets the render state.
        /// </summary>
        public RenderStates State;
        /// <summary>
        /// Gets/Sets the render state value.
        /// </summary>
        public float Value;
    }
}
