/*
 * Carries a version split into numeric parts and a phase character, together with a setup flag and
 * an instrument type. Each property simply stores and returns its field, with no validation and no
 * formatting.
 */
namespace AC_MiddleTier.Impl
{
    using AC_MiddleTierPublic;

    class VersionBreakDown : IVersionBreakDown
    {
        int major = 0;
        int minor = 0;
        int maint = 0;
        /// <summary>
        /// Has no initializer, so Phase reads the null character '\0' until set, while the numeric
        /// parts start at 0.
        /// </summary>
        char phase;
        int release = 0;
        /// <summary>
        /// False until assigned.
        /// </summary>
        bool is100KSetup = false;
        /// <summary>
        /// Starts as X until assigned.
        /// </summary>
        MTEnum.InstrumentType instrumentType = MTEnum.InstrumentType.X;
        
        #region IVersionBreakDown Members

        public int Maint
        {
            get
            {
                return this.maint;
            }
            set
            {
                this.maint = value;
            }
        }

        public int Major
        {
            get
            {
                return this.major;
            }
            set
            {
                this.major = value;
            }
        }

        public int Minor
        {
            get
            {
                return this.minor;
            }
            set
            {
                this.minor = value;
            }
        }

        public char Phase
        {
            get
            {
                return this.phase;
            }
            set
            {
                this.phase = value;
            }
        }

        public int ReleaseNum
        {
            get
            {
                return this.release;
                
            }
            set
            {
                this.release = value;
            }
        }

        public bool Is100KSetup
        {
            get
            {
                return is100KSetup;
            }
            set
            {
                is100KSetup = value;
            }
        }

        public MTEnum.InstrumentType InstrumentType
        {
            get
            {
                return instrumentType;
            }
            set
            {
                instrumentType = value;
            }
        }

        #endregion
    }
}
