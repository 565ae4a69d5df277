using System;
using System.Diagnostics;
using System.Collections;
using System.Drawing;
using System.Data;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using TORVATIA.D3DControls.Components;
using BrireZo;

namespace TORVATIA.D3DControls
{
    /// <summary>
    /// The Util class contains public static map-able utility methods.
    /// </summary>
    public class Util
    {
        /// <summary>
        /// Logs an error to the event log through the managed event log source of this library.
        /// </summary>
        public static void LogError(string s)
        {
            // Writes through the static shared EventLog instance under this library's log source.
            Util.EventLog.WriteErrorFromSource( ManagedEventLog.LogSources.D3DControls, s );
        }

        /// <summary>
        /// The process-name check runs once, and its result is cached for every later read. The two
        /// fields are not synchronised, so concurrent first reads may each run the check, with the
        /// same result.
        /// </summary>
        private static bool firstTime = true;
        private static bool designMode = false;
        /// <summary>
        /// Determines wether the user has control is being run by the Visual Studio.NET designer.
        /// </summary>
        public static bool IsDesignMode
        {
            get
            {
                if( firstTime )
                {
                    // Design mode is detected only when the host process is named "devenv". Other
                    // designer hosts read as not in design mode.
                    designMode = Process.GetCurrentProcess().ProcessName == "devenv";
                    firstTime = false;
                }

                return designMode;
            }
        }
        /// <summary>
        /// Setup the provided Direct3D Device's viewport to use the specified rectangle
        /// </summary>
        /// <param name="device">Target device</param>
        /// <param name="rect">Viewport area</param>
        public static void SetViewPort( Device device, Rectangle rect )
        {
            // The non-short-circuit | evaluates both sides. Either dimension being zero or
            // negative leaves the device viewport unchanged.
            if( rect.Width <= 0 | rect.Height <= 0 )
            {
                return;
            }
            Viewport viewPort = new Viewport();
            viewPort.X = rect.Left;
            viewPort.Y = rect.Top;
            // The viewport matches the rectangle in each dimension. For example,
            // a 640x480 rect gives a 640x480 viewport.
            viewPort.Width = rect.Width;
            viewPort.Height = rect.Height;
            // This is the full depth range, 0 to 1.
            viewPort.MinZ = 0.0f;
            viewPort.MaxZ = 1.0f;
            device.Viewport = viewPort;
        }
        /// <summary>
        /// Converts a single float degree to radian.
        /// </summary>
        /// <param name="degree">The degree to convert</param>
        public static float DegreeToRadian( int degree )
        {
            // The constant is pi/180. For example, 180 degrees gives about 3.14159 as a float.
            return ( float )( 0.017453292519943295 * degree );
        }
        /// <summary>
        /// Converts a single float degree to radian.
        /// </summary>
        /// <param name="degree">The degree to convert</param>
        public static float DegreeToRadian( float degree )
        {
            return ( float )( 0.017453292519943295 * degree );
        }
        /// <summary>
        /// Converts a single float radian to degree.
        /// </summary>
        /// <param name="radian">The radian to convert</param>
        public static float RadianToDegree( int radian )
        {
            // The constant is 180/pi. For example, 1 radian gives about 57.2958 degrees.
            return ( float )( 57.29577951308232 * radian );
        }
        /// <summary>
        /// Converts a single float radian to degree.
        /// </summary>
        /// <param name="radian">The radian to convert</param>
        public static float RadianToDegree( float radian )
        {
            return ( float )( 57.29577951308232 * radian );
        }
        /// <summary>
        /// Calculates the (X,Z) screen location of a projectile given its initial velocity (in screen units/second), initial angle (in Radians!) and the elapsed time (in seconds).
        /// </summary>
        /// <param name="initialVelocity">Initial velocity in screen units/second</param>
        /// <param name="initialAngle">Initial angle in Radians !</param>
        /// <param name="elapsedSeconds">Elapsed time in seconds</param>
        /// <param name="x">Calculated X coordinate in screen units/second</param>
        /// <param name="y">Calculated Y coordinate in screen units/second</param>
        public static void CalculateProjectile( int initialVelocity, float initialAngle, float elapsedSeconds, out float x, out float y )
        {
            // Horizontal distance is v*cos(a)*t, halved. For example, v=10, a=0, t=2 gives x=10.
            x = ( float )( initialVelocity * Math.Cos( initialAngle ) * elapsedSeconds ) / 2;
            // Height is v*sin(a)*t - 4.9*t^2, halved, where 4.9 is g/2 with g = 9.8. For example,
            // v=20, a=pi/2, t=2 gives (40-19.6)/2 = 10.2.
            y = ( float )( ( initialVelocity * Math.Sin( initialAngle ) * elapsedSeconds - 4.9 * ( elapsedSeconds * elapsedSeconds ) ) / 2 );
        }
        /// <summary>
        /// This method attempts to determine the valid device type for the current adapter by examining the avaliable formats for each
        /// Technical Background: http://msdn.microsoft.com/archive/default.asp?url=/archive/en-us/directx9_c/directx/graphics/programmingguide/programmingwithdirect3d/d3dinitialization/understandingandselectingadisplaymode.asp
        /// </summary>
        /// <returns>A System.Data.DataTable containing all valid Device Types</returns>
        public static DataTable BuildD3DDeviceDataTable()
        {
            // build a table of device types, adapters, and formats
            DataTable d3dDeviceDataTable = new DataTable( "ValidDeviceTypes" );
            // GetBackBufferFormats filters on these column names in a Select expression, so
            // renaming a column breaks that query.
            d3dDeviceDataTable.Columns.Add( "Adapter", typeof( int ) );
            d3dDeviceDataTable.Columns.Add( "DeviceType", typeof( DeviceType ) );
            d3dDeviceDataTable.Columns.Add( "AdapterFormat", typeof( Format ) );
            d3dDeviceDataTable.Columns.Add( "BackBufferFormat", typeof( Format ) );
            d3dDeviceDataTable.Columns.Add( "Windowed", typeof( bool ) );
            // candidate devices, color formats, and backBuffer formats
            DeviceType[] candidateDeviceTypes = ( DeviceType[] )Enum.GetValues( typeof( DeviceType ) );
            // These are the back buffer candidates only. Adapter formats come from each adapter's
            // own display modes.
            Format[] candidateColorFormats = new Format[] { Format.A8R8G8B8, Format.X8R8G8B8, Format.A2R10G10B10, Format.R5G6B5, Format.A1R5G5B5, Format.X1R5G5B5 };
            // Both windowed and full-screen support are recorded as separate rows.
            bool[] candidateWindowStates = new bool[] { true, false };
            // cycle through the adapters
            foreach( AdapterInformation adapter in Manager.Adapters )
            {
                // The ArrayList makes each display-mode format appear once per adapter, so
                // CheckDeviceType is not repeated for duplicate modes.
                ArrayList addedColorFormats = new ArrayList();
                // find distinct adapter formats
                foreach( DisplayMode displayMode in adapter.SupportedDisplayModes )
                {
                    if( addedColorFormats.Contains( displayMode.Format ) == false )
                    {
                        addedColorFormats.Add( displayMode.Format );
                    }
                }
                // cycle through device types
                foreach( DeviceType deviceType in candidateDeviceTypes )
                {
                    // cycle through adapter formats
                    foreach( Format adapterFormat in addedColorFormats )
                    {
                        // cycle through backbuffer formats
                        foreach( Format backBufferFormat in candidateColorFormats )
                        {
                            // cycle through window states
                            foreach( bool windowState in candidateWindowStates )
                            {
                                // check if device is supported
                                if( Manager.CheckDeviceType( adapter.Adapter, deviceType, adapterFormat, backBufferFormat, windowState ) == true )
                                {
                                    // add device information to table
                                    d3dDeviceDataTable.Rows.Add( new object[] { adapter.Adapter, deviceType, adapterFormat, backBufferFormat, windowState } );
                                }
                            }
                        }
                    }
                }
            }
            // Every adapter, device type, adapter format, back buffer format and window-state
            // combination gets its own row. An adapter with no passing combination contributes no
            // rows.
            return d3dDeviceDataTable;
        }
        /// <summary>
        /// Determines the most capable vertex processing flags
        /// </summary>
        public static CreateFlags GetVertexProcessingFlags()
        {
            // Zero means neither flag is set. The caller must then supply its own
            // vertex-processing flag, such as software.
            CreateFlags vertexProcessingFlags = 0;
            // check for hardware vertex processing support
            if( Manager.GetDeviceCaps( Manager.Adapters.Default.Adapter, DeviceType.Hardware ).DeviceCaps.SupportsHardwareTransformAndLight == true )
            {
                // add high speed hardware vertex processing capabilities
                vertexProcessingFlags |= CreateFlags.HardwareVertexProcessing;
                // add mixed vertex processing
                vertexProcessingFlags |= CreateFlags.MixedVertexProcessing;
            }
            // return flags
            return vertexProcessingFlags;
        }
        /// <summary>
        /// This Method returns valid BackBuffer Formats for the current DataTable (generated by BuildD3DDeviceDataTable) while taking into account the currently enabled device type, adapter (primary adapter only), adapter format (current display mode) and wether or not we are in windowed mode.
        /// Only valid back buffer formats should be consumed when initializing or resetting a device.
        /// </summary>
        /// <param name="d3dDeviceDataTable">DataTable containing Device Type information</param>
        /// <returns>An Array of valid back buffer formats</returns>
        public static Format[] GetBackBufferFormats( DataTable d3dDeviceDataTable )
        {
            // throw away now to keep the following code pretty
            DataTable dt = d3dDeviceDataTable;
            // locate formats that meet our windowed mode criteria
            DataRow[] foundRows = dt.Select( "Adapter = " + Manager.Adapters.Default.Adapter.ToString() + " AND DeviceType = " + ( ( int )DeviceType.Hardware ).ToString() + " AND AdapterFormat = " + ( ( int )Manager.Adapters.Default.CurrentDisplayMode.Format ).ToString() + " AND Windowed = true" );
            // extract back buffer formats from found rows
            Format[] backBufferFormats = new Format[foundRows.Length];
            // Rows come back in the table's insertion order, which follows the candidate back
            // buffer format order in BuildD3DDeviceDataTable. If nothing matched, the result is an
            // empty array.
            for( int i = 0; i < foundRows.Length; i++ )
            {
                // The column was created as typeof(Format), so this unboxing cast matches the
                // stored type.
                backBufferFormats[i] = ( Format )foundRows[i]["BackBufferFormat"];
            }
            return backBufferFormats;
        }
        /// <summary>
        /// Gets valid DepthStencil Formats for the specified set of backbuffer format.
        /// Only valid depth stencil formats should be consumed when initializing or resetting a device.
        /// </summary>
        /// <param name="backBufferFormat">BackBuffer format to use when determining valid depth stencil formats</param>
        /// <returns></returns>
        public static DepthFormat[] GetDepthStencilFormats( Format backBufferFormat )
        {
            // get a list of candidate depth stencil formats
            DepthFormat[] candidateFormats = ( DepthFormat[] )Enum.GetValues( typeof( DepthFormat ) );
            // Each depth format has to pass both checks: surface support on the current display
            // format, and a match with the given back buffer format.
            ArrayList validFormats = new ArrayList();
            // get default device capabilities
            AdapterInformation adapterInfo = Manager.Adapters.Default;
            // cycle through all candidate formats and pick valid ones for the following criteria
            foreach( DepthFormat candidateFormat in candidateFormats )
            {
                // check if the current adapter format supports the current depth stencil format
                if( Manager.CheckDeviceFormat( adapterInfo.Adapter, DeviceType.Hardware, adapterInfo.CurrentDisplayMode.Format, Usage.DepthStencil, ResourceType.Surface, candidateFormat ) == true )
                {
                    // check if the current depth stencil format and backbuffer format are compatible
                    if( Manager.CheckDepthStencilMatch( adapterInfo.Adapter, DeviceType.Hardware, adapterInfo.CurrentDisplayMode.Format, backBufferFormat, candidateFormat ) == true )
                    {
                        // If no depth format passes, the result is an empty array, not null.
                        validFormats.Add( candidateFormat );
                    }
                }
            }
            // convert to a format enumeration array
            return ( DepthFormat[] )validFormats.ToArray( typeof( DepthFormat ) );
        }
        /// <summary>
        /// This Method returns valid Multi Sample Types for the specified set of backbuffer format and depth stencil format.
        /// Only valid multi sample types should be consumed when initializing or resetting a device.
        /// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/directx9_c/directx/graphics/programmingguide/programmingwithdirect3d/multisampling/multisamplingtechniques.asp
        /// </summary>
        /// <param name="backBufferFormat">BackBuffer format to use when determining valid multi sample types</param>
        /// <param name="depthStencilFormat">Depth Stencil format to use when determining valid multi sample types</param>
        /// <returns></returns>
        public static MultiSampleType[] GetMultiSampleTypes( Format backBufferFormat, DepthFormat depthStencilFormat )
        {
            // obtain the anti-aliasing modes
            MultiSampleType[] availableMultiSampleTypes = ( MultiSampleType[] )Enum.GetValues( typeof( MultiSampleType ) );
            // Both out quality values are overwritten on each call and are not used afterwards.
            ArrayList validMultiSampleTypes = new ArrayList();
            // get default device capabilities 
            AdapterInformation adapterInfo = Manager.Adapters.Default;
            // Each candidate type is tested for the back buffer format and then for the depth
            // format, with both tests using windowed = true.
            int quality = 0, qualityback = 0;
            // cycle through all candidate multi sample types and pick valid ones for the following criteria
            foreach( MultiSampleType candidateType in availableMultiSampleTypes )
            {
                // check if the current multi sample type is supported by the current backbuffer format and depth stencil format
                if( Manager.CheckDeviceMultiSampleType( adapterInfo.Adapter, DeviceType.Hardware, backBufferFormat, true, candidateType, out qualityback, out quality ) == true )
                {
                    // The depth format enum is cast to Format so the same format-based capability
                    // check can be reused.
                    if( Manager.CheckDeviceMultiSampleType( adapterInfo.Adapter, DeviceType.Hardware, ( Format )depthStencilFormat, true, candidateType, out qualityback, out quality ) == true )
                    {
                        // Only types that pass both checks are added. If none pass, the result is
                        // an empty array.
                        validMultiSampleTypes.Add( candidateType );
                    }
                }
            }
            // convert to a multi sample type enumeration array and return
            return ( MultiSampleType[] )validMultiSampleTypes.ToArray( typeof( MultiSampleType ) );
        }
        /// <summary>
        /// Utility method used to create MeshBoundingBox objects.
        /// </summary>
        /// <param name="minBounds">Min X, Y, Z values for the box</param>
        /// <param name="maxBounds">Max X, Y, Z values for the box</param>
        /// <returns></returns>
        public static MeshBoundingBox CreateBoundingBox( Vector3 minBounds, Vector3 maxBounds )
        {
            // init box struct and set properties from the passed in arguments
            MeshBoundingBox boundingBox = new MeshBoundingBox();
            // Bit 0 of the corner index selects max X, bit 1 selects max Y and bit 2 selects max
            // Z. For example, index 5 (binary 101) is (maxX, minY, maxZ).
            Vector3[] corners = new Vector3[ 8 ];
            // calc the box corners
            corners[0] = new Vector3( minBounds.X, minBounds.Y, minBounds.Z );
            corners[1] = new Vector3( maxBounds.X, minBounds.Y, minBounds.Z );
            corners[2] = new Vector3( minBounds.X, maxBounds.Y, minBounds.Z );
            corners[3] = new Vector3( maxBounds.X, maxBounds.Y, minBounds.Z );
            corners[4] = new Vector3( minBounds.X, minBounds.Y, maxBounds.Z );
            corners[5] = new Vector3( maxBounds.X, minBounds.Y, maxBounds.Z );
            corners[6] = new Vector3( minBounds.X, maxBounds.Y, maxBounds.Z );
            corners[7] = new Vector3( maxBounds.X, maxBounds.Y, maxBounds.Z );
            // set the bounding box for next time
            boundingBox.Corners = corners;
            // Min and Max are stored as given and are not reordered. Intersects assumes min <= max
            // on every axis.
            boundingBox.Min = minBounds;
            boundingBox.Max = maxBounds;
            return boundingBox;
        }
        /// <summary>
        /// Utility method used to create box corners given an axis aligned bounding box. 
        /// </summary>
        /// <param name="minBounds">Min X, Y, Z values of the Box.</param>
        /// <param name="maxBounds">Max X, Y, Z values of the Box.</param>
        /// <returns>Array of 8 origin 0 Box vertices.</returns>
        public static Vector3[] CreateBoundingBoxCorners( Vector3 minBounds, Vector3 maxBounds )
        {
            // Uses the same corner order as CreateBoundingBox: bit 0 is X, bit 1 is Y and bit 2 is
            // Z.
            Vector3[] corners = new Vector3[ 8 ];

            // calc the box corners
            corners[0] = new Vector3( minBounds.X, minBounds.Y, minBounds.Z );
            corners[1] = new Vector3( maxBounds.X, minBounds.Y, minBounds.Z );
            corners[2] = new Vector3( minBounds.X, maxBounds.Y, minBounds.Z );
            corners[3] = new Vector3( maxBounds.X, maxBounds.Y, minBounds.Z );
            corners[4] = new Vector3( minBounds.X, minBounds.Y, maxBounds.Z );
            corners[5] = new Vector3( maxBounds.X, minBounds.Y, maxBounds.Z );
            corners[6] = new Vector3( minBounds.X, maxBounds.Y, maxBounds.Z );
            corners[7] = new Vector3( maxBounds.X, maxBounds.Y, maxBounds.Z );

            return corners;
        }
        /// <summary>
        /// Utility method to efficiently check if a bounding box intersects with another.
        /// </summary>
        /// <param name="boxA">Box A</param>
        /// <param name="boxB">Box B</param>
        /// <returns>True if the boxes intersect, false otherwise.</returns>
        public static bool Intersects( MeshBoundingBox boxA, MeshBoundingBox boxB )
        {
            // check for containment
            if( ( boxB.Min.X < boxA.Min.X ) && ( boxB.Max.X > boxA.Max.X ) &&
                ( boxB.Min.Y < boxA.Min.Y ) && ( boxB.Max.Y > boxA.Max.Y ) &&
                ( boxB.Min.Z < boxA.Min.Z ) && ( boxB.Max.Z > boxA.Max.Z ) )
            {
                // B strictly encloses A on all three axes.
                return true;
            }
            else if( ( boxB.Min.X > boxA.Min.X ) && ( boxB.Max.X < boxA.Max.X ) &&
                ( boxB.Min.Y > boxA.Min.Y ) && ( boxB.Max.Y < boxA.Max.Y ) &&
                ( boxB.Min.Z > boxA.Min.Z ) && ( boxB.Max.Z < boxA.Max.Z ) )
            {
                // A strictly encloses B. Touching faces skip both containment tests and fall
                // through to the overlap test below.
                return true;
            }
            else
            {
                // check for intersection
                if( ( boxB.Min.X > boxA.Max.X ) || ( boxB.Min.Y > boxA.Max.Y ) || ( boxB.Min.Z > boxA.Max.Z ) ||
                    ( boxB.Max.X < boxA.Min.X ) || ( boxB.Max.Y < boxA.Min.Y ) || ( boxB.Max.Z < boxA.Min.Z ) )
                {
                    // The boxes are disjoint only if they are separated on at least one axis.
                    // Touching faces count as intersecting.
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        /// <summary>
        /// Utility method to efficiently check if a bounding sphere intersects with a bounding box.
        /// </summary>
        /// <param name="sphere">Sphere</param>
        /// <param name="box">Box</param>
        /// <returns>True if the objects intersect, false otherwise.</returns>
        public static bool Intersects( MeshBoundingSphere sphere, MeshBoundingBox box )
        {
            // Each axis rejects only when the centre lies outside the box by more than the radius.
            // Near a box corner this can report an intersection where the true distance is greater
            // than the radius.
            if( sphere.Center.X < box.Min.X )
            {
                if( ( box.Min.X - sphere.Center.X ) > sphere.Radius )
                {
                    return false;
                }
            }
            else if( sphere.Center.X > box.Max.X )
            {
                if( ( sphere.Center.X - box.Max.X ) > sphere.Radius )
                {
                    return false;
                }
            }
            if( sphere.Center.Y < box.Min.Y )
            {
                if( ( box.Min.Y - sphere.Center.Y ) > sphere.Radius )
                {
                    return false;
                }
            }
            else if( sphere.Center.Y > box.Max.Y )
            {
                if( ( sphere.Center.Y - box.Max.Y ) > sphere.Radius )
                {
                    return false;
                }
            }
            if( sphere.Center.Z < box.Min.Z )
            {
                if( ( box.Min.Z - sphere.Center.Z ) > sphere.Radius )
                {
                    return false;
                }
            }
            else if( sphere.Center.Z > box.Max.Z )
            {
                if( ( sphere.Center.Z - box.Max.Z ) > sphere.Radius )
                {
                    return false;
                }
            }
            // No axis separated the sphere from the box, including the case of a centre inside the
            // box.
            return true;
        }
        /// <summary>
        /// Utility method to efficiently check if a bounding sphere intersects with another.
        /// </summary>
        /// <param name="sphereA">Sphere A</param>
        /// <param name="sphereB">Sphere B</param>
        /// <returns>True if the spheres intersect, false otherwise.</returns>
        public static bool Intersects( MeshBoundingSphere sphereA, MeshBoundingSphere sphereB )
        {
            // simple function: (x1 - x2)^2 + (y1 - y2)^2 + (z1 - z2)^2 <= (r1 + r2)^2
            float val = sphereA.Radius + sphereB.Radius;
            // Squared lengths avoid a square root. For example, centres 5 apart with radii 2 and 3
            // give 25 <= 25, which counts as touching and therefore intersecting.
            return ( Vector3.LengthSq( Vector3.Subtract( sphereA.Center, sphereB.Center ) ) <= ( val * val ) );
        }
        /// <summary>
        /// Specifices a buffer used when updating the D3DSimpleSurface control when several objects use this class.
        /// This prevents Meshes from sharing the same loop and starving the OS of compute cycles.
        /// </summary>
        public static int TimeSlot = 30;
        /// <summary>
        ///  Buffer to lock using threading.
        /// </summary>
        public static object AccessLock = new Object();
        /// <summary>
        ///  Represents the interface to the ManagedEventLog API
        /// </summary>
        public static ManagedEventLog EventLog = ManagedEventLog.Instance;
    }
}
