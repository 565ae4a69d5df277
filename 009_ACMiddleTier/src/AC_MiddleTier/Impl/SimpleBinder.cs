namespace AC_MiddleTier.Impl
{
	using System;
    using System.Collections.Generic;

	/// <summary>
	/// Binding class for deserialization.
	/// </summary>
	internal class SimpleBinder : System.Runtime.Serialization.SerializationBinder
	{
        /// <summary>
        /// The NMath2 assembly name
        /// </summary>
        public static string NMath2AssemblyName = "NMathCore, Version=2.2.2.0, Culture=neutral, PublicKeyToken=f5f99359d617d502";

        /// <summary>
        /// The NMath2 type name
        /// </summary>
        public static string NMath2TypeName = "System.Collections.Generic.List`1[[CenterSpace.NMath.Core.FloatComplex, NMathCore, Version=2.2.2.0, Culture=neutral, PublicKeyToken=f5f99359d617d502]]";

        /// <summary>
        /// The NMath4 assembly name
        /// </summary>
        public static string NMath4AssemblyName = "NMathShared, Version=4.0.0.0, Culture=neutral, PublicKeyToken=873235918a322639";

        /// <summary>
        /// The NNath4 type name
        /// </summary>
		public static string NNath4TypeName = "System.Collections.Generic.List`1[[CenterSpace.NMath.Core.FloatComplex, NMathShared, Version=4.0.0.0, Culture=neutral, PublicKeyToken=873235918a322639]]";

        /// <summary>
        /// The NMath5p1 assembly name
        /// </summary>
		public static string NMath5Pt1AssemblyName = "NMath, Version=5.1.0.0, Culture=neutral, PublicKeyToken=873235918a322639";

        /// <summary>
        /// The NMath5p1 type name
        /// </summary>
        public static string NMath5Pt1TypeName = "System.Collections.Generic.List`1[[CenterSpace.NMath.Core.FloatComplex, NMath, Version=5.1.0.0, Culture=neutral, PublicKeyToken=873235918a322639]]";

        /// <summary>
        /// The NMath6p1 assembly name
        /// </summary>
        public static string NMath6Pt1AssemblyName = "NMath, Version=6.1.0.10, Culture=neutral, PublicKeyToken=873235918a322639";

        /// <summary>
        /// The NMath6p1 type name
        /// </summary>
        public static string NMath6Pt1TypeName = "System.Collections.Generic.List`1[[CenterSpace.NMath.Core.FloatComplex, NMath, Version=6.1.0.10, Culture=neutral, PublicKeyToken=873235918a322639]]";

		/// <summary>
		/// Gets the name of the current NMath (6p1) assembly.
		/// </summary>
		/// <returns>String with the name of the current NMath (6p1) assembly.</returns>
		private string GetCurrentNMathAssemblyName()
		{
            return NMath6Pt1AssemblyName;
		}

		/// <summary>
		/// Gets the name of the current type.
		/// </summary>
		/// <returns>String with the type.</returns>
		private string GetCurrentNMathTypeName()
		{
			return NMath6Pt1TypeName;
		}

		/// <summary>
		/// Checks if the typeName string is an NMath type.
		/// </summary>
		/// <param name="typeName">String to check.</param>
		/// <returns>True if the type name is an NMath name.</returns>
		private bool IsNMathTypeName(string typeName)
		{
			bool nmathType = false;

            // Any generic list of FloatComplex counts as an NMath type, whatever assembly and
            // version are embedded in the name.
            if (typeName.Contains("System.Collections.Generic.List`1[[CenterSpace.NMath.Core.FloatComplex"))
            {
                nmathType = true;
            }

            return nmathType;
		}

		/// <summary>
		/// Need to customize the deserializing type. As in when we release a new feature, the old saved SetupFiles, etc.,
		/// will be deserialized as older NMath objects and cast to the current NMath types.
		/// </summary>
		/// <param name="assemblyName">Name of object assembly being serialized.</param>
		/// <param name="typeName">Type name of object being serialized.</param>
		/// <returns>The new type to be bound to.</returns>
		public override Type BindToType(string assemblyName, string typeName)
		{
			// If an exception is thrown while remapping, it is swallowed, so binding then carries
			// on with whatever names have been reached by that point.
			try
			{
				// If the assembly name is NMath, it is mapped to the current NMath assembly.
				if (assemblyName.StartsWith("NMath"))
				{
					// Every assembly whose name starts with "NMath" goes to the current 6.1
					// assembly. This includes NMathCore and NMathShared, so files saved under
					// older library versions can still load.
					assemblyName = this.GetCurrentNMathAssemblyName();
				}
				// If the type is a NMath data type, then we need to change it (for instance when we upgrade from 2.2.2 to 4.x,
				// or 4.3 and 5.0, there are added datatypes in the jaggedarrary classes).
				if (this.IsNMathTypeName(typeName))
				{
					// Any list of FloatComplex is replaced by the type name for the current
					// assembly, because the old name embeds the old assembly inside its type
					// argument.
					typeName = this.GetCurrentNMathTypeName();
				}
			}
			catch
			{
			}

			// Type.GetType returns null if the assembly-qualified name cannot be resolved. This
			// applies to both remapped and untouched names.
			return Type.GetType(string.Format("{0}, {1}", typeName, assemblyName));
		}
	}
}
