using System;
using Microsoft.DirectX;
namespace TORVATIA.D3DControls.Components
{
    /// <summary>
    /// Axis used to define the camera's up direction.
    /// </summary>
    public enum Axis
    {
        X,
        Y,
        Z
    }
    /// <summary>
    /// Holds eye, target, up and projection settings. Both matrices are left-handed.
    /// </summary>
    public class Camera
    {
        Vector3 pos;
        Vector3 lookAt;
        Vector3 up;
        float fieldOfView;
        float aspectRatio;
        float nearPlane;
        float farPlane;
        bool active;
        bool ortho;
        bool fov;
        float width;
        float height;

        /// <summary>
        /// Simple class for holding and manipulating 3D camera definitions.
        /// </summary>
        public Camera()
        {
            //give us a default value.
            pos = new Vector3(0, 3, -5);
            lookAt = new Vector3();
            up = new Vector3(0.0f, 1.0f, 0.0f);
            fieldOfView = 0.7853982f;
            // Matches width/height below: 640 / 480 = 1.3333334.
            aspectRatio = 1.3333334f;
            nearPlane = 1f;
            farPlane = 1500f;
            active = false;
            fov = true;
            ortho = false;
            width = 640;
            height = 480;
        }

        /// <summary>
        /// Returns the Direct3D view matrix defining where the scene is being viewed from (eye) and where the scene is located (target)
        /// </summary>
        /// <returns>Matrix</returns>
        public Matrix GetViewMatrix()
        {
            // Degenerate if pos equals lookAt or if up is parallel to the view direction.
            return Matrix.LookAtLH(pos, lookAt, up);
        }

        /// <summary>
        /// Returns the Direct3D projection matrix defining scene perspective (FOV/AspectRatio) and the near and far clipping planes
        /// </summary>
        /// <returns>Direct3D Projection Matrix</returns>
        public Matrix GetProjectionMatrix()
        {
            // Orthographic wins over fov. The fov flag decides only between the two perspective
            // forms. Width and height are ignored in the fov form and used in the others.
            if (ortho) { return Matrix.OrthoLH(width, height, nearPlane, farPlane); }
            else if (fov) { return Matrix.PerspectiveFovLH(fieldOfView, aspectRatio, nearPlane, farPlane); }
            else { return Matrix.PerspectiveLH(width, height, nearPlane, farPlane); }
        }

        /// <summary>
        /// Sets the RATIO of the width:height, does not set the width/height of the camera.
        /// Scene aspect will be better maintained with the integer or float versions of this method.
        /// </summary>
        /// <param name="viewportWidth">The desired RATIO width</param>
        /// <param name="viewportHeight">The desired RATIO height</param>
        public void SetAspectRatio(int viewportWidth, int viewportHeight)
        {
            // An int or float height of 0 gives Infinity or NaN rather than an exception. Example:
            // 800 / 600 = 1.3333334.
            aspectRatio = (float)viewportWidth / (float)viewportHeight;
        }
        /// <summary>
        /// Sets the RATIO of the width:height, does not set the width/height of the camera.
        /// Scene aspect will be better maintained with the integer or float versions of this method.
        /// </summary>
        /// <param name="viewportWidth">The desired RATIO width</param>
        /// <param name="viewportHeight">The desired RATIO height</param>
        public void SetAspectRatio(float viewportWidth, float viewportHeight)
        {
            aspectRatio = viewportWidth / viewportHeight;
        }

        /// <summary>
        /// Sets the camera FOV, takes a float parameter in degress, which will internally convert it to the radians value required by Direct3D
        /// </summary>
        /// <param name="degree">Float value in degrees</param>
        public void SetFieldOfViewFromDegree(float degree)
        {
            // Stored in radians because PerspectiveFovLH expects radians.
            fieldOfView = Util.DegreeToRadian(degree);
        }

        /// <summary>
        /// Sets the camera FOV, takes an integer parameter in degress, which will internally convert it to the radians value required by Direct3D
        /// </summary>
        /// <param name="degree">integer value in degress</param>
        public void SetFieldOfViewFromDegree(int degree)
        {
            fieldOfView = Util.DegreeToRadian(degree);
        }

        /// <summary>
        /// Sets the point the camera is looking AT
        /// </summary>
        /// <param name="x">float X component</param>
        /// <param name="y">float y component</param>
        /// <param name="z">float Z component</param>
        public void SetTargetPosition(float x, float y, float z)
        {
            lookAt.X = x;
            lookAt.Y = y;
            lookAt.Z = z;
        }

        /// <summary>
        /// Sets the point the camera is AT
        /// </summary>
        /// <param name="x">float X component</param>
        /// <param name="y">float y component</param>
        /// <param name="z">float Z component</param>
        public void SetCameraPosition(float x, float y, float z)
        {
            pos.X = x;
            pos.Y = y;
            pos.Z = z;
        }

        /// <summary>
        /// Incrementally moves the camera's target point by the specefid amounts in the 3 axis.
        /// </summary>
        /// <param name="x">float value applied to X axis</param>
        /// <param name="y">float value applied to Y axis</param>
        /// <param name="z">float value applied to Z axis</param>
        public void MoveTarget(float x, float y, float z)
        {
            lookAt.X += x;
            lookAt.Y += y;
            lookAt.Z += z;
        }

        /// <summary>
        /// Incrementally moves the camera's position by the specefid amounts in the 3 axis.
        /// </summary>
        /// <param name="x">float value applied to X axis</param>
        /// <param name="y">float value applied to Y axis</param>
        /// <param name="z">float value applied to Z axis</param>
        public void MoveCamera(float x, float y, float z)
        {
            pos.X += x;
            pos.Y += y;
            pos.Z += z;
        }

        /// <summary>
        /// Incrementally moves the camera's position AND target point by the specefid amounts in the 3 axis.
        /// </summary>
        /// <param name="x">float value applied to X axis</param>
        /// <param name="y">float value applied to Y axis</param>
        /// <param name="z">float value applied to Z axis</param>
        public void MoveCameraAndTarget(float x, float y, float z)
        {
            this.MoveCamera(x, y, z);
            this.MoveTarget(x, y, z);
        }

        /// <summary>
        /// Sets the camera 3D position on a circular path around the target. using mainly X and Z axis.
        /// Good for a single horizontal axis shift.
        /// </summary>
        /// <param name="angle">Angle from the Z axis to travel along.</param>
        /// <param name="distance">Distance from the target</param>
        public void SetCameraAtAngleFromTarget(float angle, float distance)
        {
            // The angle is in radians and Y is left unchanged. Example: angle 0, distance 5 and a
            // target at the origin give X = 0, Z = 5.
            this.pos.X = (float)(this.TargetX + distance * Math.Sin(angle));
            this.pos.Z = (float)(this.TargetZ + distance * Math.Cos(angle));
        }

        /// <summary>
        /// Sets the camera 3D position on a spherical path around the target
        /// </summary>
        /// <param name="hAngle">Horizontal angle</param>
        /// <param name="vAngle">Vertical angle</param>
        /// <param name="distance">Distance from target</param>
        public void SetCameraAtAngleFromTarget(float hAngle, float vAngle, float distance)
        {
            // Do the height of the camera
            this.pos.Z = (float)(distance * Math.Cos(vAngle));
            // Z computed here is read again below, so these assignments must stay in this order.
            // Example: vAngle 0, distance 5, TargetZ 0 gives Y = 0, Z = 5, then X = 0, Z = 5 for
            // hAngle 0.
            this.pos.Y = (float)(this.TargetY + distance * Math.Sin(vAngle));

            // Do the rotation around the y axis ie. current z distance
            this.pos.X = (float)(this.TargetX + Math.Abs(this.pos.Z) * Math.Sin(hAngle));
            this.pos.Z = (float)(this.TargetZ + Math.Abs(this.pos.Z) * Math.Cos(hAngle));
        }

        /// <summary>
        /// Replaces up with a unit axis vector; it does not rotate the current up vector.
        /// </summary>
        public void SetCameraUpAxis(Axis axis)
        {
            switch (axis)
            {
                case Axis.X:
                    this.up.X = 1;
                    this.up.Y = 0;
                    this.up.Z = 0;
                    break;

                case Axis.Y:
                    this.up.X = 0;
                    this.up.Y = 1;
                    this.up.Z = 0;
                    break;

                case Axis.Z:
                    this.up.X = 0;
                    this.up.Y = 0;
                    this.up.Z = 1;
                    break;
            }
        }

        /// <summary>
        /// Untested and unsure about this method. Don't use please.
        /// </summary>
        /// <param name="radius"></param>
        /// <param name="vAngle"></param>
        private void UpdateUpVector(float radius, float vAngle)
        {
            this.up.X = this.pos.X - this.lookAt.X;
            this.up.Y = Math.Abs(this.pos.Y + (float)(radius * Math.Sin(vAngle + (Math.PI / 2))));
            this.up.Z = this.pos.Z - this.lookAt.Z;
        }

        /// <summary>
        /// Sets the UP vector for this camera from the provided angle.
        /// </summary>
        /// <param name="angle">Angle of rotation to apply to normal UP (0, 1, 0)</param>
        public void SetUpVectorAngle(float angle)
        {
            // Rolls (0, 1, 0) about the Z axis by angle in radians, so up tilts in the X-Y plane.
            // Angle 0 gives (0, 1, 0).
            this.up = Vector3.TransformCoordinate(new Vector3(0, 1, 0), Matrix.RotationYawPitchRoll(0.0f, 0.0f, angle));
        }

        #region Properties

        /// <summary>
        /// Current Cameras X position
        /// </summary>
        public float X
        {
            get { return this.pos.X; }
            set { this.pos.X = value; }
        }

        /// <summary>
        /// Current Cameras Y position
        /// </summary>
        public float Y
        {
            get { return this.pos.Y; }
            set { this.pos.Y = value; }
        }

        /// <summary>
        /// Current Cameras Z position
        /// </summary>
        public float Z
        {
            get { return this.pos.Z; }
            set { this.pos.Z = value; }
        }

        /// <summary>
        /// Current Cameras X Target Position
        /// </summary>
        public float TargetX
        {
            get { return this.lookAt.X; }
            set { this.lookAt.X = value; }
        }

        /// <summary>
        /// Current Cameras Y Target Position
        /// </summary>
        public float TargetY
        {
            get { return this.lookAt.Y; }
            set { this.lookAt.Y = value; }
        }

        /// <summary>
        /// Current Cameras Z Target Position
        /// </summary>
        public float TargetZ
        {
            get { return this.lookAt.Z; }
            set { this.lookAt.Z = value; }
        }

        /// <summary>
        /// Vector describing current camera's position in 3D space.
        /// </summary>
        public Vector3 Position
        {
            // Vector3 is a struct, so changing the returned value does not move the camera. Assign
            // a whole vector instead.
            get { return this.pos; }
            set { pos = value; }
        }

        /// <summary>
        /// Vector describing current camera's target position in 3D space.
        /// </summary>
        public Vector3 Target
        {
            get { return this.lookAt; }
            set { lookAt = value; }
        }

        /// <summary>
        /// Vector describing where top of the camera is, e.g normally Y == 1
        /// </summary>
        public Vector3 UpVector
        {
            get { return this.up; }
            set { up = value; }
        }

        /// <summary>
        /// Gets and sets the FieldOfView (always in radians)
        /// </summary>
        public float FieldOfView
        {
            // Radians. Used only when UseFieldOfView is true and Orthogonal is false.
            get { return this.fieldOfView; }
            set { this.fieldOfView = value; }
        }

        /// <summary>
        /// Gets and sets the AspectRatio, will be used to calculate the projection matrix. If possible use one of the two SetAspectRatio methods instead.
        /// </summary>
        public float AspectRatio
        {
            get { return this.aspectRatio; }
            // Used only by the FOV perspective matrix.
            set { this.aspectRatio = value; }
        }

        /// <summary>
        /// Gets or Sets the NearPlane, used to calculate the projection matrix and visible scene
        /// </summary>
        public float NearPlane
        {
            get { return this.nearPlane; }
            set { this.nearPlane = value; }
        }

        /// <summary>
        /// Gets and Sets the FarPlane, used to calculate the projection matrix and visible scene
        /// </summary>
        public float FarPlane
        {
            get { return this.farPlane; }
            set { this.farPlane = value; }
        }

        /// <summary>
        /// Is this the current active camera?
        /// </summary>
        public bool Active
        {
            get { return this.active; }
            set { this.active = value; }
        }

        /// <summary>
        /// Gets or sets whether to use an Orthogonal (Isometric/Orthographic)cal projection matix- Default is FALSE
        /// </summary>
        public bool Orthogonal
        {
            get { return this.ortho; }
            set { this.ortho = value; }
        }

        /// <summary>
        /// Gets or sets whether we're using a Field of View-based projection matrix - Default is TRUE
        /// </summary>
        public bool UseFieldOfView
        {
            get { return this.fov; }
            set { this.fov = value; }
        }

        /// <summary>
        /// Gets and sets the projection width
        /// </summary>
        public float Width
        {
            // Used only by the orthographic and non-FOV perspective matrices. SetAspectRatio never
            // changes it.
            get { return this.width; }
            set { this.width = value; }
        }

        /// <summary>
        /// Gets and sets the projection height
        /// </summary>
        public float Height
        {
            get { return this.height; }
            set { this.height = value; }
        }
        #endregion
    }
}
