/*
 * Runs as a hidden tray form that counts operating time in 30-second steps and keeps the total and
 * the first turn-on time in a SerialData object. It saves that object with SoapFormatter into two
 * twin files. On start the Serializer migrates an older single file, repairs the twins and loads
 * whichever twin deserializes, falling back to a fresh zero count. The static sd instance is
 * shared with three SingleCall remoting types on a named IPC channel, so other processes can read
 * the count and turn-on time or stop the program. Every twelfth tick saves to alternating twins,
 * and closing the form saves once more.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using System.IO;

using System.Media;

using System.Runtime.Remoting;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;

namespace operatinghours
{
	public class Operating : System.Windows.Forms.Form
	{	
        // on startup an explicit check is made for the old operating hours binary file
        // the binary file(s)
        // operatinghours1.bin
        // operatinghours2.bin
        // onprimary tracks which twin the serializer writes to next
        //
        // logging of exceptions via the centralized event log tool
        public Serializer serl;
        /// <summary>
        /// Static because the remoting types are created by the runtime for each call with no
        /// reference to the form; they reach the data only through this field.
        /// </summary>
        public static SerialData sd;
        /// <summary>
        /// Counts timer1 ticks since the last save and is reset when it reaches 12, so a save
        /// happens every 12 × 30 s = 6 minutes.
        /// </summary>
        public int halfminutes;

        /// <summary>
        /// Flipped after every periodic save, so consecutive saves land in different twins and the
        /// other twin still holds the previous save if a write dies midway.
        /// </summary>
        public bool onprimary = true;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Timer timer2;
        /// <summary>
        /// Keeps timer1_Tick from running its body while a previous tick is still inside it.
        /// </summary>
        private bool timesectionbusy;

        public string version = "";
        public Operating()
		{
            try
            {
                timesectionbusy = false;
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                version = "1.6";
                onprimary = true;

                serl = new Serializer();
                sd = null;
                // IsFileExist must run before FromStream: it migrates and repairs the twins, and
                // FromStream opens operatinghours1.bin directly.
                if (serl.IsFileExist())
                {
                    sd = serl.FromStream();
                    // FromStream yields null when neither twin deserializes; the count then
                    // restarts at zero with a new turn-on time.
                    if (sd == null) sd = new SerialData();
                }
                else
                {
                    sd = new SerialData();
                };
                    // Register as an available service with the name VectorStar
                    // on the IPC channel.
                    RemotingConfiguration.RegisterWellKnownServiceType(typeof(GatherOperatingTime), "OperatingTimeRemoteObject.rem", WellKnownObjectMode.SingleCall);
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(GatherTurnonTime), "TurnonTimeRemoteObject.rem", WellKnownObjectMode.SingleCall);
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(CollectTurnOffSignal), "TurnOffTheDaemonRemoteObject.rem", WellKnownObjectMode.SingleCall);
                System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(new System.Runtime.Remoting.Channels.Ipc.IpcChannel("VectorStar"), false);
                halfminutes = 0;
                // Overrides the 1000 ms interval set in InitializeComponent; timer1_Tick adds a
                // fixed 30 seconds per tick, so the interval and that increment must stay in step.
                this.timer1.Interval = 30000; //0.5 minutes

                this.timer1.Enabled = true;
                this.timer2.Interval = 5000; //5 seconds
                // timer2 stays off until the information panel is opened, then hides it after 5
                // seconds.
                this.timer2.Enabled = false;

                this.Visible = false;

                // Starting minimized and invisible leaves only the tray icon showing.
                this.WindowState = FormWindowState.Minimized;
                //tracking the Operating hours
                float hrs = (float)sd.OperatingSeconds / 3600.0f;
                // Example: 5400 stored seconds show as 1.50 in the tray tooltip.
                this.notifyIcon1.Text = string.Format("VectorStar Operating Hours : {0,0:F2}", hrs);
            }
            catch (Exception ex)
            {
                // Any failure during construction is logged and swallowed, so the form still runs
                // with whatever state was set before the exception.
                BrireZo.ManagedEventLog.Instance.WriteInfoFromSource(BrireZo.ManagedEventLog.LogSources.Operatinghours,
                    "Exception caught in the Operating constructor: " + ex.Message);
            }
        }
        private void Operating_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Always targets operatinghours1.bin regardless of onprimary, with the second twin as
            // fallback. Application.Exit, called by the remote stop signal and the UI exception
            // handler, also raises this event.
            serl.ToStream(sd, true);
        }
        public class Serializer
        {
            //embedded code for serialization
            private string fileNameOld = "";
            private string fileName1 = "";
            private string fileName2 = "";
            public Serializer()
            {
                // The legacy single file lives at a fixed path; the twins live beside the
                // executable.
                fileNameOld = @"C:\operatinghours.bin";
                fileName1 = Application.StartupPath + @"\operatinghours1.bin";
                fileName2 = Application.StartupPath + @"\operatinghours2.bin";
            }

            /// <summary>
            /// Migrates and repairs before answering. Returns true when operatinghours1.bin is left
            /// non-empty, either because it already was or because a non-empty second twin was
            /// copied over it. Empty twins are deleted, and a non-empty first twin is copied onto
            /// an empty second twin. Every file step swallows its own exceptions, so a locked or
            /// read-only file only skips that step.
            /// </summary>
            public bool IsFileExist()
            {
                bool isFileExist = false;
                if (File.Exists(fileNameOld))
                {
                    //there is an old single file
                    //explode it into 2 new twins
                    //and delete this old bin
                    if (new System.IO.FileInfo(fileNameOld).Length > 0)
                    {
                        // Copying the old file into both twins lets the twin logic below pick it
                        // up. Attributes are reset first because File.Copy with overwrite fails on
                        // a read-only target.
                        try
                        {
                            //the old file has some memory in it
                            //let's blow it up to the twins
                            if (File.Exists(fileName1))
                            {
                                File.SetAttributes(fileName1, FileAttributes.Normal);
                            };
                            File.Copy(fileNameOld, fileName1, true);
                        }
                        catch
                        {
                        };
                        try
                        {
                            if (File.Exists(fileName2))
                            {
                                File.SetAttributes(fileName2, FileAttributes.Normal);
                            };
                            File.Copy(fileNameOld, fileName2, true);
                        }
                        catch
                        {
                        };
                    };
                    //the old file delete it
                    try
                    {
                        // The old file is removed whether or not the copies succeeded, and also
                        // when it was empty.
                        File.SetAttributes(fileNameOld, FileAttributes.Normal);
                        File.Delete(fileNameOld);
                    }
                    catch
                    {
                    };
                };


                //twin filenames
                //operatinghours1.bin  operatinghours2.bin
                if (File.Exists(fileName1))
                {
                    File.SetAttributes(fileName1, FileAttributes.Normal);

                    if (new System.IO.FileInfo(fileName1).Length > 0)
                    {
                        isFileExist = true; //i found one twin imma restore my operating time thru this

                        //see if i can blow up primary to secondary twin right away
                        if (File.Exists(fileName2))
                        {
                            // Only an empty second twin is overwritten. A non-empty one is kept
                            // even if older, since it is the fallback FromStream reads when the
                            // first twin fails to deserialize.
                            if (new System.IO.FileInfo(fileName2).Length == 0)
                            {
                                try
                                {
                                    File.SetAttributes(fileName2, FileAttributes.Normal);
                                    File.Copy(fileName1, fileName2, true);
                                }
                                catch
                                {
                                };
                            };
                        };
                    }
                    else
                    {
                        //the primary is empty wth
                        try
                        {
                            // An empty first twin cannot be deserialized, so it is removed and the
                            // second twin gets its chance below.
                            File.Delete(fileName1);
                            isFileExist = false;
                        }
                        catch
                        {
                        };
                    };
                };

                if (File.Exists(fileName2))
                {
                    File.SetAttributes(fileName2, FileAttributes.Normal);

                    if (new System.IO.FileInfo(fileName2).Length > 0)
                    {
                        //there is something in the secondary lemme restore from here
                        if (!isFileExist)
                        {
                            //there is a secondary that is not repeated by the primary
                            try
                            {
                                // The first twin is restored from the second because FromStream
                                // always starts with operatinghours1.bin.
                                File.Copy(fileName2, fileName1, true);
                                isFileExist = true;
                            }
                            catch
                            {
                            };
                        };
                    }
                    else
                    {
                        try
                        {
                            // An empty second twin is removed; ToStream recreates it on the next
                            // save aimed at it.
                            File.Delete(fileName2);
                        }
                        catch
                        {
                        };
                    };
                };
                return isFileExist;
            }

            /// <summary>
            /// Static, so writes from every Serializer instance are serialized, for example a
            /// periodic save and the closing save.
            /// </summary>
            private static object thisLock = new Object();

            /// <summary>
            /// useprimary picks which twin is attempted and which is the fallback. Failure of both
            /// writes is not reported to the caller.
            /// </summary>
            public void ToStream(SerialData stuff, bool useprimary)
            {
                //the requested twin is written first
                //the other twin is only written when that fails
                lock (thisLock)
                {
                    bool written = false;
                    string usefilename = "";
                    string groupfilename = "";
                    if (useprimary)
                    {
                        usefilename = fileName1;
                        groupfilename = fileName2;
                    }
                    else
                    {
                        usefilename = fileName2;
                        groupfilename = fileName1;
                    };
                    //first primary
                    SoapFormatter bf = new SoapFormatter();
                    Stream ms = null;

                    try
                    {
                        // FileMode.Create truncates before writing, so an interrupted write leaves
                        // this twin empty or partial; IsFileExist deletes empty twins on the next
                        // start.
                        ms = new FileStream(usefilename, FileMode.Create);
                        // Serialize the contents of the stuff variable to the file.
                        bf.Serialize(ms, stuff);
                        ms.Close();
                        written = true;
                    }
                    catch (SerializationException)
                    {
                        written = false;
                        ms.Close();
                    }
                    catch (Exception)
                    {
                        written = false;
                        if (ms != null) ms.Close();
                    }


                    if (!written)
                    {
                        //move on the secondary
                        SoapFormatter bfs = new SoapFormatter();
                        Stream msg = null;

                        try
                        {
                            // The fallback overwrites the other twin, replacing the previous save
                            // it held.
                            msg = new FileStream(groupfilename, FileMode.Create);
                            // Serialize the contents of the stuff variable to the file.
                            bfs.Serialize(msg, stuff);
                            msg.Close();
                            written = true;
                        }
                        catch (SerializationException)
                        {
                            written = false;
                            msg.Close();
                        }
                        catch (Exception)
                        {
                            written = false;
                            if (msg != null) msg.Close();
                        }
                    }

                }
            }

            /// <summary>
            /// Reads the first twin and, if that deserialization throws, the second. Returns null
            /// when both fail, which the constructor replaces with a fresh SerialData. Callers run
            /// IsFileExist first so that the first twin exists when it is opened.
            /// </summary>
            public SerialData FromStream()
            {

                bool fetched = false;
                SoapFormatter bf = new SoapFormatter();
                Stream ms = new
                FileStream(fileName1, FileMode.Open, FileAccess.Read);
                SerialData returned = null;
                try
                {
                    returned = (SerialData)bf.Deserialize(ms);
                    ms.Close();
                    fetched = true;
                }
                catch (SerializationException)
                {
                    fetched = false;
                    ms.Close();
                }
                catch (Exception)
                {
                    fetched = false;
                    ms.Close();
                }

                //try the secondary file
                if (!fetched)
                {
                    SoapFormatter bfs = new SoapFormatter();
                    Stream mss = null;
                    try
                    {
                        mss = new FileStream(fileName2, FileMode.Open, FileAccess.Read);
                        returned = (SerialData)bfs.Deserialize(mss);
                        mss.Close();
                        fetched = true;
                    }
                    catch (SerializationException)
                    {
                        fetched = false;
                        mss.Close();
                    }
                    catch (Exception)
                    {
                        fetched = false;
                        if (mss != null) mss.Close();
                    }
                }
                return returned;
            }
        }

        /// <summary>
        /// Being Serializable and ISerializable makes SoapFormatter use GetObjectData and the
        /// private constructor, so the stored names are the keys OperatingSeconds and TurnonTime,
        /// not the field names.
        /// </summary>
        [Serializable]
        public class SerialData : ISerializable
        {
            private ulong operatingseconds;
            private DateTime initialturnontime;

            /// <summary>
            /// The public constructor sets this to the creation time; the deserialization
            /// constructor does not, so a loaded instance keeps DateTime.MinValue here.
            /// </summary>
            private DateTime lastturnontime = DateTime.MinValue;

            public SerialData()
            {
                lastturnontime = DateTime.Now;
            }

            public System.DateTime InitialTurnonTime
            {
                get 
                {
                    try
                    {
                        // A MinValue turn-on time, meaning it was never set or could not be read,
                        // is replaced by lastturnontime on first read. For a new instance this
                        // fixes the initial turn-on time at its creation, and GetObjectData
                        // persists it through this getter.
                        if (this.initialturnontime == DateTime.MinValue)
                        {
                            //failure in getting this value from the old file are restored here
                            this.initialturnontime = lastturnontime;
                        };
                    }
                    catch
                    {
                        this.initialturnontime = lastturnontime;
                    };
                    return this.initialturnontime;
                }
                set 
                { 
                    this.initialturnontime = value; 
                }
            }

            public ulong OperatingSeconds
            {
                get
                {
                    try
                    {
                        if (this.operatingseconds >= 0)
                        { };
                    }
                    catch
                    {
                        this.operatingseconds = 0;
                    };

                    return this.operatingseconds;
                }
                set
                {
                    this.operatingseconds = value;
                }
            }

            /// <summary>
            /// Called by the formatter on load. Reading stops at the first missing or bad key, so
            /// if OperatingSeconds fails the turn-on time is left unset and the getter's fallback
            /// applies.
            /// </summary>
            private SerialData(SerializationInfo info, StreamingContext context)
            {
                try
                {
                    this.operatingseconds = info.GetUInt64("OperatingSeconds");
                    this.initialturnontime = info.GetDateTime("TurnonTime");
                }
                catch (Exception)
                {
                    //ignore all fineprint
                }
            }
            /// <summary>
            /// Writes through the properties rather than the fields, so the turn-on fallback is
            /// applied before saving.
            /// </summary>
            void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
            {
                try
                {
                    info.AddValue("OperatingSeconds", this.OperatingSeconds);
                    // Written as round-trip text: Mono's SoapFormatter cannot read back a typed
                    // dateTime member of an ISerializable object; GetDateTime reads either form.
                    info.AddValue("TurnonTime", this.InitialTurnonTime.ToString("o"));
                }
                catch (Exception)
                {
                    //ignore all fineprint
                }
            }
        }


        /// <summary>
        /// Registered as SingleCall, so the runtime creates a new instance for each remote call;
        /// state therefore lives in the static sd.
        /// </summary>
        internal class GatherOperatingTime : MarshalByRefObject, OHsharedll.IOHOperatingTime
        {
            public GatherOperatingTime()
            {
            }

            public ulong OHGetOperatingTime()
            {
                // Runs on a remoting thread, not on the UI thread that increments the count.
                return sd.OperatingSeconds;
            }
        }

        internal class GatherTurnonTime : MarshalByRefObject, OHsharedll.IOHTurnonTime
        {
            public GatherTurnonTime()
            {
            }

            public DateTime OHGetTurnonTime()
            {
                return sd.InitialTurnonTime;
            }
        }

        internal class CollectTurnOffSignal : MarshalByRefObject, OHsharedll.IOHStopDaemon
        {
            public CollectTurnOffSignal()
            {
            }

            public void OHStopDaemon()
            {
                // Ends the message loop; the form's closing event then performs the final save.
                Application.Exit();
            }
        }


        /// <summary>
        /// Each tick adds 30 seconds regardless of how much time actually passed, so time is
        /// counted only while this form's message loop runs. Example: after 12 ticks (360 s)
        /// halfminutes reaches 12, the data is written to the twin named by onprimary, and the next
        /// save targets the other twin.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
		{
            if (!this.timesectionbusy)
            {
                this.timesectionbusy = true;
                sd.OperatingSeconds += 30;
                float hrs = (float)sd.OperatingSeconds / 3600.0f;
                this.notifyIcon1.Text = string.Format("VectorStar Operating Hours : {0,0:F2}", hrs);
                this.halfminutes++;
                if (halfminutes >= 12)
                {
                    halfminutes = 0;
                    serl.ToStream(sd, onprimary);
                    //move on to the next one the alternate
                    onprimary = (!onprimary);
                };
                this.timesectionbusy = false;
            };
		}

        /// <summary>
        /// Toggles the information panel on a tray click. A minimized form is restored, placed just
        /// above and left of the cursor, filled with current values and set to auto-hide; otherwise
        /// it is hidden. Example: cursor at (1800, 1050) with a 400x300 form gives left 1414, top
        /// 736.
        /// </summary>
        private void Open_Information(object sender, System.EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
                Point p = System.Windows.Forms.Cursor.Position;
                int left = p.X - this.Size.Width + 14;
                int top = p.Y - this.Size.Height - 14;
                this.Location = new Point(left, top);
                this.Visible = true;
                this.label1.Text = string.Format("Rendalor VectorStar Operating Hours Version {0}", this.version);
                DateTime dtime = sd.InitialTurnonTime;
                string dtimestr = dtime.ToString();
                label2.Text = string.Format("Initial Turn On : {0}", dtimestr);
                float hrs = (float)sd.OperatingSeconds / 3600.0f;
                this.label3.Text = string.Format("Total Operating Time : {0,0:F2} Hours", hrs);
                this.timer2.Enabled = true;
                return;
            }

            this.timer2.Enabled = false;
            this.Visible = false;
            this.WindowState = FormWindowState.Minimized;
        }
        
        /// <summary>
        /// Called by timer2's tick and by a click on the form. It also turns timer2 off, so a panel
        /// reopened later gets its full 5 seconds.
        /// </summary>
        private void Close_Information(object sender, System.EventArgs e)
        {
            this.timer2.Enabled = false;
            this.Visible = false;
            this.WindowState = FormWindowState.Minimized;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Operating));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // notifyIcon1
            // 
            resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Open_Information);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // timer2
            // 
            this.timer2.Interval = 5000;
            this.timer2.Tick += new System.EventHandler(this.Close_Information);
            // 
            // Operating
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImage = global::OperatingHours.Properties.Resources.splash;
            this.CausesValidation = false;
            this.ControlBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Operating";
            this.ShowInTaskbar = false;
            this.TransparencyKey = System.Drawing.Color.Red;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Close_Information);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Operating_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
