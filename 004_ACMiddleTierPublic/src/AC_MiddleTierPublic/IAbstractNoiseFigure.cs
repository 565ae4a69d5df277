using System;
using System.Collections.Generic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTierPublic
{
    // This interface represents the part of the noise figure middle tier that is 
    // view-agnostic.
    // We have opted to make the implicit noise figure applications into
    // explicit view objects.  This allows us to encapsulate view behavior
    // into the view objects, and not force the concrete middle tier objects
    // to be aware of how to handle view-specific events.  An example is
    // the background processing that is necessary when performing recalculation
    // of a network, which involves invoking calls onto GUI objects.

    // If we required all middle tier objects to pick up the burden of this
    // work, we would be tying our middle tier objects to a specific
    // view implementation (in this case, it would be WinForms, but a good
    // rule of thumb is to limit knowledge to interface objects when at all
    // possible).

    // The end effect is that we have 2 interface objects for a given
    // noise figure application.  One interface object is independent
    // of any specific GUI library; the other is crafted specifically
    // to handle specific GUI behavior.

    // We have avoided extending IAbstractNoiseFigure to
    // contain an event which would do callbacks on a delegate object
    // representing the background operations.
    public interface IAbstractNoiseFigure
    {
        /// <summary>
        /// A change to this value is reported through NoiseFigureTemperatureEvent.
        /// </summary>
        Double NoiseFigureTemperature { get; set; }

        /// <summary>
        /// This method is called when Recall occurs, so we
        /// can fix up the "isEmbed" or "isDeembed" case, dependent
        /// upon network extraction setting and what the external
        /// configuration supports.  As of 01/2007, we just want
        /// to perform a level of validation/unconditional turn off
        /// of illegal combinations of embed or deembed with network
        /// extraction when combined with preselector bias, but this
        /// may change with infrastructural updates.
        /// </summary>
        /// <param name="isEmbedding">True if this is a embed request.</param>
        /// <returns>True if we invalidated the request.</returns>
        bool CheckIfRecallNWExtractionValid(bool isEmbedding);

        event EventHandler<ThreeParamEventArgs<Double>> NoiseFigureTemperatureEvent;
        event EventHandler<TwoParamEventArgs<MTEnum.EmbedType,MTEnum.DiffNoiseFigureReceiverTypeEnum>> UpdateNetworkPathChangeEvent;

        /// <summary>
        /// Returns the device characterization that holds the embed and deembed on flags and the
        /// lookup tables.
        /// </summary>
        IAbstractNoiseFigureDeviceChar GetDeviceCharacterization();

        void ReinterpolateUserData_Handler();

        void ReCalcSnP_Handler(bool checkPath);

        /// <summary>
        /// Returns a NoiseFigureErrorEnum instead of throwing, so callers must inspect the result.
        /// </summary>
        MTEnum.NoiseFigureErrorEnum IsValidS2PFile(string s2pFilePath);

        MTEnum.NoiseFigureErrorEnum IsValidS4PFile(string s4pFilePath);

        /// <summary>
        /// Path of the deembed network file. It pairs with NetworkDeembedSParams and
        /// IsValidNetworkFilePathDeEmbed.
        /// </summary>
        string StrNoiseFigureNetworkPath { get; set; }

        IMTS2PData NetworkDeembedSParams { get; set; }

        /// <summary>
        /// Will return true if the away is known to be ok - if we attempt to extract
        /// a deembed network and the data is not available, then we permanently
        /// flip the path to not include network extraction until a later Recall,
        /// since the user may have changed the variable manually.
        /// </summary>
        bool IsValidNetworkFilePathDeEmbed();

        /// <summary>
        /// Path of the embed network file. It pairs with NetworkEmbedSParams and
        /// IsValidNetworkFilePathEmbed.
        /// </summary>
        string StrNoiseFigureEmbedNetworkPath { get; set; }

        IMTS2PData NetworkEmbedSParams { get; set; }

        /// <summary>
        /// Will return true if the away is known to be ok - if we attempt to
        /// Extract in an embed network situation and the files are not available,
        /// then we permanently flip the path to not include network embedding 
        /// until a later Recall, since the user may have changed the variable
        /// manually.
        /// </summary>
        bool IsValidNetworkFilePathEmbed();

        /// <summary>
        /// Four-port data used when the deembed network is a four-port file rather than a two-port
        /// one.
        /// </summary>
        IS4PData Deembeds4pSParams { get; set; }

        IS4PData Embeds4pSParams { get; set; }

        /// <summary>
        /// Selects which transmission port path is used for embedding. UpdateEmbedPathToUseEvent
        /// reports changes.
        /// </summary>
        MTEnum.TransmissionPort EmbedPathToUse { get; set; }

        /// <summary>
        /// Selects which transmission port path is used for deembedding.
        /// UpdateDeembedPathToUseEvent reports changes.
        /// </summary>
        MTEnum.TransmissionPort DeembedPathToUse { get; set; }

        IMTS2PData DeembedVNAB1s2pSParams { get; set; }

        IMTS2PData EmbedVNAB1s2pSParams { get; set; }

        /// <summary>
        /// Checks the separate VNAB1 embed file held in EmbedNetworkVNAB1Path.
        /// </summary>
        bool IsValidNetworkVNAB1FilePathEmbed();

        string EmbedNetworkVNAB1Path { get; set; }

        /// <summary>
        /// Checks the separate VNAB1 deembed file held in NetworkVNAB1Path.
        /// </summary>
        bool IsValidNetworkVNAB1FilePathDeEmbed();

        string NetworkVNAB1Path { get; set; }

        event EventHandler UpdateDeembedPathToUseEvent;
        event EventHandler UpdateEmbedPathToUseEvent;

        /// <summary>
        /// Records, for each receiver type, whether the deembed file loaded is an s2p or s4p type.
        /// </summary>
        Dictionary<MTEnum.DiffNoiseFigureReceiverTypeEnum, MTEnum.SnPType> CurrentDeembedsNpFileExtension { get; set; }
        Dictionary<MTEnum.DiffNoiseFigureReceiverTypeEnum, MTEnum.SnPType> CurrentEmbedsNpFileExtension { get; set; }



    }
}
