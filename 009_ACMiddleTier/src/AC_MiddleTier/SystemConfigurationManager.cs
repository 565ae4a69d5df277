/*
 * Saves and restores system control and channel state with BinarySerializer, using fixed stream
 * names. The channel collection is written as one stream, plus one stream per channel named by its
 * channel number. Recall rebuilds the collection's channel list by reading the channel streams in
 * ChannelEnum order. Each public method logs any exception to the event log and throws it again.
 */
using System;
using System.Collections.Generic;
using System.IO;

using AC_MiddleTier.Impl;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier
{
    internal class SystemConfigurationManager
    {
        /// <summary>
        /// Names passed to BinarySerializer, which decides the actual storage location.
        /// </summary>
        private const string SystemControlFileName = "SystemControl";
        private const string ChannelCollectionFileName = "ChannelCollection";
        /// <summary>
        /// Exclusive upper bound on the integer value of ChannelEnum during recall.
        /// </summary>
        private const int NumberOfChannels = 16;

        /// <summary>
        /// Saves only if the ".xml" file for the system control name already exists; otherwise this
        /// call writes nothing.
        /// </summary>
        public static void SerializeSystemControl(string pathName, SystemControl sysCtrl)
        {
            SystemConfigurationManager manager = new SystemConfigurationManager();
            if (manager.IsSystemConfigFileExist(SystemControlFileName))
            {
                manager.SaveSystemControl(sysCtrl);
            }
        }

        public bool IsSystemConfigFileExist(string fileName)
        {
            // The file name and ".xml" are appended directly to the serialization path, with no
            // separator added.
            string path = Utlities.getPath(Utlities.PATHCONSTANTS.SERIALIZATION);
            if (File.Exists(path + fileName + ".xml"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The interface value is cast to SystemControl, so any other implementation throws
        /// InvalidCastException, which is then logged and thrown again.
        /// </summary>
        public void SaveSystemControl(ISystemControl systemControl)
        {
            try
            {
                BinarySerializer<SystemControl> serializer = new BinarySerializer<SystemControl>(SystemControlFileName);
                serializer.ToStream((SystemControl)systemControl);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SaveSystemControl.", e);
                throw e;
            }
        }

        /// <summary>
        /// Returns null when the serializer finds no stored system control.
        /// </summary>
        public ISystemControl RecallSystemControl()
        {
            ISystemControl systemControl = null;
            try
            {
                BinarySerializer<SystemControl> serializer = new BinarySerializer<SystemControl>(SystemControlFileName);
                if (serializer.IsFileExist())
                {
                    systemControl = serializer.FromStream();
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in RecallSystemControl.", e);
                throw e;
            }
            return systemControl;
        }

        /// <summary>
        /// The collection stream is written first, then one stream per channel named by
        /// ChannelNumber.ToString(). Recall looks channels up by ChannelEnum names, so the two
        /// strings must match for a channel to be found.
        /// </summary>
        public void SaveAllChannels(IChannelCollection channels)
        {
            try
            {
                BinarySerializer<ChannelCollection> collectionSerializer = new BinarySerializer<ChannelCollection>(ChannelCollectionFileName);
                collectionSerializer.ToStream((ChannelCollection)channels);
                BinarySerializer<Channel> channelSerializer;
                foreach (Channel channel in channels)
                {
                    channelSerializer = new BinarySerializer<Channel>(channel.ChannelNumber.ToString());
                    channelSerializer.ToStream(channel);
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SaveAllChannels.", e);
                throw e;
            }
        }

        /// <summary>
        /// Checks only the collection stream; the per-channel streams are not checked.
        /// </summary>
        public bool IsConfigurationFileExist()
        {
            bool exists = false;
            try
            {
                BinarySerializer<ChannelCollection> serializer = new BinarySerializer<ChannelCollection>(ChannelCollectionFileName);
                if (serializer.IsFileExist())
                {
                    exists = true;
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in IsConfigurationFileExist", e);
                throw e;
            }
            return exists;
        }

        /// <summary>
        /// Returns null when no collection stream exists. Otherwise the returned collection holds
        /// exactly the channels read in the loop.
        /// </summary>
        public IChannelCollection RecallAllChannels()
        {
            ChannelCollection channelCollection = null;
            try
            {
                BinarySerializer<ChannelCollection> collectionSerializer = new BinarySerializer<ChannelCollection>(ChannelCollectionFileName);
                if (collectionSerializer.IsFileExist())
                {
                    channelCollection = collectionSerializer.FromStream();
                    // Whatever list came back from the stream is replaced, so the channels come
                    // only from their own streams.
                    channelCollection.ChannelList = new List<IChannel>();
                    // Reads one stream for each ChannelEnum value from Channel1 while its integer
                    // value stays below 16, adding them in enum order.
                    for (ChannelEnum channelNum = ChannelEnum.Channel1; (int)channelNum < NumberOfChannels; channelNum++)
                    {
                        BinarySerializer<Channel> channelSerializer = new BinarySerializer<Channel>(channelNum.ToString());
                        Channel channel = channelSerializer.FromStream();
                        channelCollection.ChannelList.Add(channel);
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in RecallAllChannels.", e);
                throw e;
            }
            return channelCollection;
        }
    }
}
