namespace SolriFen
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using SolriFen.TablesDialogsComponents.DialogItems;
    using AC_MiddleTierPublic;

    /// <summary>
    /// Class to create detached windows of an active channel
    /// </summary>
    public class DetachActiveChannel
    {
        /// <summary>
        /// Detached From Collection
        /// </summary>
        private readonly List<DetachedForm> detachedForms = new List<DetachedForm>();
        /// <summary>
        /// Upper limit on tracked detached forms; the limit message in CreateDetachWindow quotes
        /// this value as 16.
        /// </summary>
        private readonly int MaxDetachedFrom = 16;
        /// <summary>
        /// At zero, the cancel branch in df_FormClosing is taken only while no forms are tracked,
        /// so a user close of a tracked form is never cancelled and goes on to FormClosed.
        /// </summary>
        private readonly int MaxMemDetachedFrom = 0;

        /// <summary>
        /// Created lazily on first access without locking, so it expects access from the UI thread
        /// only.
        /// </summary>
        private static DetachActiveChannel instance;
        private IChannelCollection channels;

        public DetachActiveChannel()
        {
        }

        /// <summary>
        /// Gets an instance of the singleton.
        /// </summary>
        public static DetachActiveChannel Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DetachActiveChannel();
                }

                return instance;
            }
        }

        /// <summary>
        /// Set the channel collection the UI has access to.
        /// </summary>
        public IChannelCollection Channels
        {
            get
            {
                return channels;
            }

            set
            {
                channels = value;
            }
        }

        /// <summary>
        /// Create a detached window for an active channel
        /// </summary>
        public void CreateDetachWindow()
        {
            try
            {
                // Garbage Collect
                GC.Collect();
                // Tells CreateDetachFormInstance that a hidden form was shown again and no new
                // form is needed.
                bool reused = false;

                // Reuse the form when one is available
                foreach (var form in detachedForms)
                {
                    // Only the first hidden form is reused; the loop breaks after it.
                    if (!form.Visible)
                    {
                        // This check runs after form.Visible has already been read, so it cannot
                        // prevent a failure on a null entry.
                        if (null != form)
                        {
                            form.Show();
                            form.Visible = true;

                            // update the form
                            form.PrepareShow();
                            reused = true;
                        }

                        break;
                    }
                }

                // This limit check runs after reuse, so the message can appear even when a hidden
                // form was just shown again; CreateDetachFormInstance then does nothing because
                // reused is true.
                if (detachedForms.Count == MaxDetachedFrom)
                {
                    MessageBox.Show(
                        "Maximum number of supported detach windows is 16.",
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return;
                }

                // Adds a new form only when nothing was reused and the count is below the limit.
                CreateDetachFormInstance(reused);
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Exception caught in CreateDetachWindow.", e);
                throw;
            }
        }

        /// <summary>
        /// Creates an instance of the detahing form to displey detach view
        /// </summary>
        /// <param name="reused">Whether detach form is reused</param>
        private void CreateDetachFormInstance(bool reused)
        {
            if (!reused && (detachedForms.Count < MaxDetachedFrom))
            {
                DetachedForm newForm = null;
                var result = false;
                try
                {
                    // New forms are created for the active channel number, whose view count is
                    // raised.
                    newForm = new DetachedForm(Channels.ActiveChannel.ChannelNumber);
                    newForm.Show();

                    // A form that failed to initialize is not tracked; the finally block closes
                    // and disposes it.
                    if (newForm.IsInitialized)
                    {
                        // add event handler
                        newForm.FormClosing += new FormClosingEventHandler(df_FormClosing);
                        newForm.FormClosed += new FormClosedEventHandler(df_FormClosed);

                        detachedForms.Add(newForm);
                        // Counted only after the form is tracked, so the count and the list change
                        // together.
                        Channels.ActiveChannel.DetachedViewCount++;
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                catch (OutOfMemoryException)
                {
                    result = false;
                    MessageBox.Show(
                   "System out of memory.",
                   "Error",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
                }
                catch (Exception)
                {
                    // Other failures are swallowed without logging; the half-built form is cleaned
                    // up in finally.
                    result = false;
                }
                finally
                {
                    // Cleanup runs only for a form that was created but not kept.
                    if (result == false && newForm != null)
                    {
                        newForm.Close();
                        newForm.Dispose();
                        newForm = null;
                        System.GC.Collect();
                    }
                }
            }
        }

        /// <summary>
        /// Hook the FormClosing event
        /// </summary>
        /// <param name="sender">Reference to the originating object of the event</param>
        /// <param name="e">Event data</param>
        public void df_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (sender is DetachedForm)
            {
                DetachedForm form = (DetachedForm)sender;
                // The form is hidden before the close goes ahead, so a cancelled close leaves a
                // hidden form that CreateDetachWindow can reuse.
                form.Visible = false;
                if (e.CloseReason == CloseReason.UserClosing &&
                    detachedForms.Count <= MaxMemDetachedFrom)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Delegate to handle Form Closing event
        /// </summary>
        /// <param name="sender">Reference to the originating object of the event</param>
        /// <param name="e">Event data</param>
        public void df_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (sender is DetachedForm)
            {
                var form = (DetachedForm)sender;

                // update detach view count in channel
                foreach (var channel in Channels)
                {
                    // Only the first channel with the form's number is decremented; the count
                    // never goes below zero.
                    if (form.ChannelId == channel.ChannelNumber)
                    {

                        if (channel != null && channel.DetachedViewCount > 0)
                        {
                            --channel.DetachedViewCount;
                        }

                        break;
                    }
                }

                // Removes the form from tracking so the limit and the broadcast loops no longer
                // see it.
                detachedForms.Remove(form);
                form.Dispose();
                form = null;
                System.GC.Collect();
            }
        }

        /// <summary>
        /// Initialize detached forms when deserialized from a session file
        /// </summary>
        /// <param name="activeChannelId">The channel id that owns the form to be initialized</param>
        /// <param name="detachedViewCount">The number of forms to be initialized</param>
        public void InitializeDetachedForms(MTEnum.ChannelEnum activeChannelId, int detachedViewCount)
        {
            try
            {
                // Restores forms from a session. The count is not checked against the limit, and
                // the channels' view counts are not changed here.
                for (int num = 0; num < detachedViewCount; num++)
                {
                    DetachedForm df = new DetachedForm(activeChannelId);
                    df.Show();

                    // add event handlers
                    df.FormClosing += new FormClosingEventHandler(df_FormClosing);
                    df.FormClosed += new FormClosedEventHandler(df_FormClosed);
                    detachedForms.Add(df);
                }
            }
            catch (OutOfMemoryException oom)
            {
                WriteErrorToEventLog("Out of memory error caught in InitializeDetachedForms", oom);
                throw;
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Exception caught in InitializeDetachedForms.", e);
                throw;
            }
        }

        /// <summary>
        /// Clear detached views
        /// </summary>
        /// <param name="channelId">The channel to clear detached view, all_chans for clearing all the views</param>
        public void ClearDetachedForms(MTEnum.ChannelEnum channelId)
        {
            if (channelId == MTEnum.ChannelEnum.all_chans)
            {
                // Walks backwards because each Close can raise FormClosed, which removes the form
                // from the list.
                for (int i = detachedForms.Count - 1; i > -1; --i)
                {
                    detachedForms[i].Close();
                }

                // Clears any forms whose close was cancelled, so none stay tracked.
                detachedForms.Clear();
            }
            else
            {
                // Forms that close are removed by df_FormClosed; a form whose close was cancelled
                // stays in the list.
                for (int i = detachedForms.Count - 1; i > -1; --i)
                {
                    if (detachedForms[i].ChannelId == channelId)
                    {
                        detachedForms[i].Close();
                    }
                }
            }
        }

        /// <summary>
        /// Set new layout for the detached forms of a channel
        /// </summary>
        /// <param name="channelId">The channel number for the detached forms</param>
        /// <param name="layout">The new layout</param>
        public void DetachedFormsSetNewLayout(MTEnum.ChannelEnum channelId, MTEnum.ChannelSubChannelLayoutEnum layout)
        {
            try
            {
                // Only forms whose ChannelId equals the given channel are updated; forms made by
                // CreateDetachWindow carry the active channel number.
                foreach (DetachedForm form in detachedForms.Where(item => item.ChannelId == channelId))
                {
                    form.SetNewLayout(layout);
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Exception caught in DetachedFormsSetNewLayout.", e);
                throw;
            }
        }

        /// <summary>
        /// Set new sweep type for the detahced forms of a channel
        /// </summary>
        /// <param name="channelId">The channel number for the detached forms</param>
        /// <param name="sweep_type">The new sweep type, 
        /// i.e. linear, logarithmic, ...</param>
        /// <param name="horizontal_type"> sweep horizontal type </param>
        public void DetachedFormsSetSweepType(MTEnum.ChannelEnum channelId, MTEnum.SweepTypeEnum sweep_type, MTEnum.SegSweepType horizontal_type)
        {
            try
            {
                foreach (DetachedForm form in detachedForms.Where(item => item.ChannelId == channelId))
                {
                    form.SetSweepType(sweep_type, horizontal_type);
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Exception caught in DetachedFormsSetSweepType.", e);
                throw;
            }
        }

        /// <summary>
        /// Set new number of traces for the detached forms of a channel
        /// </summary>
        /// <param name="channelId">The channel number for the detached forms</param>
        /// <param name="number">The new trace number</param>
        public void DetachedFormsSetTraceNumber(MTEnum.ChannelEnum channelId, int number)
        {
            foreach (DetachedForm form in detachedForms.Where(item => item.ChannelId == channelId))
            {
                form.SetTraceNumber(number);
            }
        }

        /// <summary>
        /// Set the channel state of the detached forms of a channel
        /// </summary>
        /// <param name="channelId">The channel number for the detached forms</param>
        /// <param name="ChannelState">The new channel state</param>
        public void DetachedFormsChannelStateChangeEvent(MTEnum.ChannelEnum channelId, MTEnum.ChannelStateEnum ChannelState)
        {
            try
            {
                foreach (DetachedForm form in detachedForms.Where(item => item.ChannelId == channelId))
                {
                    form.ChannelStateChangeEvent(ChannelState);
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Exception caught in DetachedFormsChannelStateChangeEvent.", e);
                throw;
            }
        }

        /// <summary>
        /// Update IFBW label in detached views
        /// </summary>
        /// <param name="channelId">Channel ID</param>
        /// <param name="IFBW">The new value</param>
        public void DetachedFormsUpdateIFBWLabel(MTEnum.ChannelEnum channelId, MTEnum.IFBWEnum IFBW)
        {
            try
            {
                // The IFBW argument is not passed on; each form reads the label value itself.
                foreach (DetachedForm form in detachedForms.Where(item => item.ChannelId == channelId))
                {
                    form.UpdateIFBWLabel();
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Exception caught in DetachedFormsUpdateIFBWLabel.", e);
                throw;
            }
        }

        /// <summary>
        /// Delegate function to set back ground color
        /// </summary>
        /// <param name="isInvert">Whether it is inverted</param>
        public void DetachedFormsUpdateBackGround(bool isInvert)
        {
            try
            {
                // Colour, font and thickness updates go to every detached form, whatever its
                // channel.
                foreach (var form in detachedForms)
                {
                    form.UpdateBackGround(isInvert);
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Exception caught in DetachedFormsUpdateBackGround.", e);
                throw;
            }
        }

        /// <summary>
        /// Delegate function to set graticule color
        /// </summary>
        /// <param name="isInvert">Whether it is inverted</param>
        public void DetachedFormsUpdateGraticule(bool isInvert)
        {
            try
            {
                foreach (var form in detachedForms)
                {
                    form.UpdateGraticule(isInvert);
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Exception caught in DetachedFormsUpdateGraticule.", e);
                throw;
            }
        }

        /// <summary>
        /// Delegate function to set trace color
        /// </summary>
        /// <param name="isInvert">Whether invert is on</param>
        /// <param name="isMem">Whether it is memory</param>
        /// <param name="traceNum">Trace number</param>
        public void DetachedFormsUpdateTraceColor(bool isInvert, bool isMem, int traceNum)
        {
            try
            {
                foreach (var form in detachedForms)
                {
                    form.UpdateTraceColor(isInvert, isMem, traceNum);
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Exception caught in DetachedFormsUpdateTraceColor.", e);
                throw;
            }
        }

        /// <summary>
        /// Delegate function to apply colors
        /// </summary>
        /// <param name="isInvert">Whether invert is on</param>
        public void DetachedFormsApplyColor(bool isInvert)
        {
            try
            {
                foreach (var form in detachedForms)
                {
                    form.ApplyColor(isInvert);
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Exception caught in DetachedFormsApplyColor.", e);
                throw;
            }
        }

        /// <summary>
        /// Function to update the buttons in display trace table based on active channel
        /// </summary>
        /// <param name="activeChannelId">Channel number</param>
        /// <param name="btnArray">button array in display trace table</param>
        internal void DetachedFormsConfigureDisplayTrace(MTEnum.ChannelEnum activeChannelId, ButtonToggle[] btnArray)
        {
            foreach (DetachedForm form in detachedForms.Where(item => item.ChannelId == activeChannelId))
            {
                form.ConfigureDisplayTrace(btnArray);
            }
        }

        /// <summary>
        /// Update application type label
        /// </summary>
        /// <param name="channelId">channel number</param>
        /// <param name="applicationType">The application type in text</param>
        internal void DetachedFormsUpdateApplicationTypeLabel(MTEnum.ChannelEnum channelId, string applicationType)
        {
            foreach (var form in detachedForms.Where(item => item.ChannelId == channelId))
            {
                form.UpdateApplicationTypeLabel(applicationType);
            }
        }

        /// <summary>
        /// Set show x axis
        /// </summary>
        /// <param name="channelId">channel number</param>
        /// <param name="annotationXAxisIsOn">whether it is on</param>
        internal void DetachedFormsSetAnnotationXAxis(MTEnum.ChannelEnum channelId, bool annotationXAxisIsOn)
        {
            foreach (var form in detachedForms.Where(item => item.ChannelId == channelId))
            {
                form.SetAnnotationXAxis(annotationXAxisIsOn);
            }
        }

        /// <summary>
        /// Update channel title display mode
        /// </summary>
        /// <param name="channelId">channel number</param>
        /// <param name="isChannelTitleOn">whether channel title is shown</param>
        internal void DetachedFormsUpdateChannelTitleDisplayMode(MTEnum.ChannelEnum channelId, bool isChannelTitleOn)
        {
            foreach (var form in detachedForms.Where(item => item.ChannelId == channelId))
            {
                form.UpdateChannelTitleDisplayMode(isChannelTitleOn);
            }
        }

        /// <summary>
        /// Update channel title
        /// </summary>
        /// <param name="channelId">channel number</param>
        /// <param name="channelTitleString">channel title</param>
        internal void DetachedFormsUpdateChannelTitle(MTEnum.ChannelEnum channelId, string channelTitleString)
        {
            foreach (var form in detachedForms.Where(item => item.ChannelId == channelId))
            {
                form.UpdateChannelTitle(channelTitleString);
            }
        }

        /// <summary>
        /// Apply font to the detached forms
        /// </summary>
        /// <param name="fontItem">The font item</param>
        internal void DetachedFormsApplyFont(GUIEnum.FontItem fontItem)
        {
            foreach (var form in detachedForms)
            {
                form.ApplyFont(fontItem);
            }
        }

        /// <summary>
        /// Update dual axis display on/off state
        /// </summary>
        internal void UpdateDualAxisDisplay()
        {
            foreach (var form in detachedForms)
            {
                form.UpdateDualAxisDisplay();
            }
        }

        internal void DetachedFormsApplyTraceThickness()
        {
            foreach (var form in detachedForms)
            {
                form.ApplyTraceThickness();
            }
        }
        
        /// <summary>
        /// Write exception to event log.
        /// </summary>
        /// <param name="s" />
        /// <param name="ex" />
        private void WriteErrorToEventLog(string s, Exception ex)
        {
            SolriFen.ELWrapper.WriteErrorToEventLog(s, ex);
        }
    }
}
