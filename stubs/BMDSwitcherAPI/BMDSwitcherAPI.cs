// Stand-in for the switcher maker's SDK (namespace BMDSwitcherAPI): the real one is a Windows COM
// library that no package registry serves. It holds only the types and members the project's
// files use, as plain interfaces; Switcher.cs behind them simulates the switcher itself.
using System;
using System.Runtime.InteropServices;

namespace BMDSwitcherAPI
{
    /// <summary>
    /// In the SDK the failure, event and port-type enums have more members, each with the SDK's own
    /// value; here members count from 0, and the failure reason from 1, so a value kept as a number
    /// holds only for this stub.
    /// </summary>
    public enum _BMDSwitcherConnectToFailure { bmdSwitcherConnectToFailureNoResponse = 1 }
    public enum _BMDSwitcherEventType { bmdSwitcherEventTypeDisconnected }
    public enum _BMDSwitcherMixEffectBlockPropertyId { bmdSwitcherMixEffectBlockPropertyIdProgramInput, bmdSwitcherMixEffectBlockPropertyIdPreviewInput, bmdSwitcherMixEffectBlockPropertyIdTransitionPosition }
    public enum _BMDSwitcherInputPropertyId { bmdSwitcherInputPropertyIdLongName, bmdSwitcherInputPropertyIdPortType }
    public enum _BMDSwitcherPortType { bmdSwitcherPortTypeExternal, bmdSwitcherPortTypeAuxOutput }
    public enum _BMDSwitcherInputAuxEventType { bmdSwitcherInputAuxEventTypeInputSourceChanged }
    public enum _BMDSwitcherAudioInputEventType { bmdSwitcherAudioInputEventTypeBalanceChanged, bmdSwitcherAudioInputEventTypeCurrentExternalPortTypeChanged, bmdSwitcherAudioInputEventTypeGainChanged, bmdSwitcherAudioInputEventTypeIsMixedInChanged, bmdSwitcherAudioInputEventTypeMixOptionChanged }
    public enum _BMDSwitcherKeyEventType { bmdSwitcherKeyEventTypeInputCutChanged, bmdSwitcherKeyEventTypeInputFillChanged, bmdSwitcherKeyEventTypeMaskedChanged, bmdSwitcherKeyEventTypeOnAirChanged, bmdSwitcherKeyEventTypeTypeChanged, bmdSwitcherKeyEventTypeCanBeDVEKeyChanged }
    public enum _BMDSwitcherKeyDVEParametersEventType
    {
        bmdSwitcherKeyDVEParametersEventTypeBorderBevelChanged, bmdSwitcherKeyDVEParametersEventTypeBorderBevelPositionChanged, bmdSwitcherKeyDVEParametersEventTypeBorderBevelSoftnessChanged,
        bmdSwitcherKeyDVEParametersEventTypeBorderEnabledChanged, bmdSwitcherKeyDVEParametersEventTypeBorderHueChanged, bmdSwitcherKeyDVEParametersEventTypeBorderLumaChanged,
        bmdSwitcherKeyDVEParametersEventTypeBorderOpacityChanged, bmdSwitcherKeyDVEParametersEventTypeBorderSaturationChanged, bmdSwitcherKeyDVEParametersEventTypeBorderSoftnessInChanged,
        bmdSwitcherKeyDVEParametersEventTypeBorderSoftnessOutChanged, bmdSwitcherKeyDVEParametersEventTypeBorderWidthInChanged, bmdSwitcherKeyDVEParametersEventTypeBorderWidthOutChanged,
        bmdSwitcherKeyDVEParametersEventTypeLightSourceAltitudeChanged, bmdSwitcherKeyDVEParametersEventTypeLightSourceDirectionChanged, bmdSwitcherKeyDVEParametersEventTypeMaskBottomChanged,
        bmdSwitcherKeyDVEParametersEventTypeMaskedChanged, bmdSwitcherKeyDVEParametersEventTypeMaskLeftChanged, bmdSwitcherKeyDVEParametersEventTypeMaskRightChanged,
        bmdSwitcherKeyDVEParametersEventTypeMaskTopChanged, bmdSwitcherKeyDVEParametersEventTypeShadowChanged
    }
    public enum _BMDSwitcherKeyFlyParametersEventType
    {
        bmdSwitcherKeyFlyParametersEventTypeCanFlyChanged, bmdSwitcherKeyFlyParametersEventTypeFlyChanged, bmdSwitcherKeyFlyParametersEventTypeIsAtKeyFramesChanged,
        bmdSwitcherKeyFlyParametersEventTypeIsKeyFrameStoredChanged, bmdSwitcherKeyFlyParametersEventTypeIsRunningChanged, bmdSwitcherKeyFlyParametersEventTypePositionXChanged,
        bmdSwitcherKeyFlyParametersEventTypePositionYChanged, bmdSwitcherKeyFlyParametersEventTypeRateChanged, bmdSwitcherKeyFlyParametersEventTypeRotationChanged,
        bmdSwitcherKeyFlyParametersEventTypeSizeXChanged, bmdSwitcherKeyFlyParametersEventTypeSizeYChanged
    }
    /// <summary>
    /// Passed with fly notices; no file reads it, so it names no key frame.
    /// </summary>
    public enum _BMDSwitcherFlyKeyFrame { }
    public enum _BMDSwitcherDownstreamKeyEventType
    {
        bmdSwitcherDownstreamKeyEventTypeInputCutChanged, bmdSwitcherDownstreamKeyEventTypeInputFillChanged, bmdSwitcherDownstreamKeyEventTypeClipChanged,
        bmdSwitcherDownstreamKeyEventTypeGainChanged, bmdSwitcherDownstreamKeyEventTypeMaskedChanged, bmdSwitcherDownstreamKeyEventTypeOnAirChanged,
        bmdSwitcherDownstreamKeyEventTypeRateChanged, bmdSwitcherDownstreamKeyEventTypeInverseChanged, bmdSwitcherDownstreamKeyEventTypeTieChanged
    }

    public interface IBMDSwitcherDiscovery { void ConnectTo(string deviceAddress, out IBMDSwitcher switcherDevice, out _BMDSwitcherConnectToFailure failReason); }
    /// <summary>
    /// In the SDK every one of these interfaces is a COM interface with its own Guid attribute;
    /// here only the iterator interfaces carry one, so typeof(X).GUID of any other interface is not
    /// the SDK's interface ID.
    /// </summary>
    public interface IBMDSwitcher
    {
        void AddCallback(IBMDSwitcherCallback callback);
        /// <summary>
        /// Hands out the iterator whose interface GUID is iid, as an IUnknown pointer.
        /// </summary>
        void CreateIterator(ref Guid iid, out IntPtr iterator);
    }
    public interface IBMDSwitcherCallback { void Notify(_BMDSwitcherEventType eventType); }
    public interface IBMDSwitcherAudioMixer { void CreateIterator(ref Guid iid, out IntPtr iterator); }

    // Iterators are picked by typeof(X).GUID, which Mono leaves empty without a Guid attribute.
    [Guid("6A259579-FBAA-4F1C-A90D-5E85E5C14F80")] public interface IBMDSwitcherMixEffectBlockIterator { void Next(out IBMDSwitcherMixEffectBlock mixEffectBlock); }
    [Guid("CD65F1B2-3F3F-449F-BC7B-718E08BA545E")] public interface IBMDSwitcherInputIterator { void Next(out IBMDSwitcherInput input); }
    [Guid("D33718D5-8FE5-4D72-8AE8-C29BD8079266")] public interface IBMDSwitcherAudioInputIterator { void Next(out IBMDSwitcherAudioInput audioInput); }
    [Guid("6BD1A428-2C99-4E1E-BCD4-551ED8F2C703")] public interface IBMDSwitcherAudioMonitorOutputIterator { void Next(out IBMDSwitcherAudioMonitorOutput monitorOutput); }
    [Guid("9A4072E6-83E1-48B3-9D9E-70656FF4B2E7")] public interface IBMDSwitcherKeyIterator { void Next(out IBMDSwitcherKey key); }
    [Guid("7F62F1D5-4AFB-49AD-8E4D-EDC4BDA1FC6E")] public interface IBMDSwitcherDownstreamKeyIterator { void Next(out IBMDSwitcherDownstreamKey downstreamKey); }

    public interface IBMDSwitcherMixEffectBlock
    {
        void AddCallback(IBMDSwitcherMixEffectBlockCallback callback);
        void SetInt(_BMDSwitcherMixEffectBlockPropertyId propertyId, long value);
        void SetFloat(_BMDSwitcherMixEffectBlockPropertyId propertyId, double value);
        void GetFloat(_BMDSwitcherMixEffectBlockPropertyId propertyId, out double value);
        void CreateIterator(ref Guid iid, out IntPtr iterator);
    }
    public interface IBMDSwitcherMixEffectBlockCallback { void PropertyChanged(_BMDSwitcherMixEffectBlockPropertyId propertyId); }

    public interface IBMDSwitcherInput
    {
        void GetString(_BMDSwitcherInputPropertyId propertyId, out string value);
        void GetInt(_BMDSwitcherInputPropertyId propertyId, out long value);
    }
    public interface IBMDSwitcherInputCallback { void PropertyChanged(_BMDSwitcherInputPropertyId propertyId); }
    public interface IBMDSwitcherInputAux
    {
        void AddCallback(IBMDSwitcherInputAuxCallback callback);
        void SetInputSource(long inputId);
    }
    public interface IBMDSwitcherInputAuxCallback { void Notify(_BMDSwitcherInputAuxEventType eventType); }

    public interface IBMDSwitcherAudioInput { void AddCallback(IBMDSwitcherAudioInputCallback callback); }
    public interface IBMDSwitcherAudioInputCallback
    {
        void LevelNotification(double left, double right, double peakLeft, double peakRight);
        void Notify(_BMDSwitcherAudioInputEventType eventType);
    }
    /// <summary>
    /// Empty here, as are the chroma, luma and pattern parameter interfaces below; in the SDK each
    /// of them declares its own methods.
    /// </summary>
    public interface IBMDSwitcherAudioMonitorOutput { }

    public interface IBMDSwitcherKey
    {
        void AddCallback(IBMDSwitcherKeyCallback callback);
        void GetInputFill(out long inputId);
        void GetOnAir(out int onAir);
    }
    public interface IBMDSwitcherKeyCallback { void Notify(_BMDSwitcherKeyEventType eventType); }
    public interface IBMDSwitcherKeyDVEParameters { void AddCallback(IBMDSwitcherKeyDVEParametersCallback callback); }
    public interface IBMDSwitcherKeyDVEParametersCallback { void Notify(_BMDSwitcherKeyDVEParametersEventType eventType); }
    public interface IBMDSwitcherKeyChromaParameters { }
    public interface IBMDSwitcherKeyLumaParameters { }
    public interface IBMDSwitcherKeyPatternParameters { }
    public interface IBMDSwitcherKeyFlyParameters
    {
        void AddCallback(IBMDSwitcherKeyFlyParametersCallback callback);
        void SetSizeX(double size);
        void SetSizeY(double size);
    }
    public interface IBMDSwitcherKeyFlyParametersCallback { void Notify(_BMDSwitcherKeyFlyParametersEventType eventType, _BMDSwitcherFlyKeyFrame keyFrame); }

    public interface IBMDSwitcherDownstreamKey { void AddCallback(IBMDSwitcherDownstreamKeyCallback callback); }
    public interface IBMDSwitcherDownstreamKeyCallback { void Notify(_BMDSwitcherDownstreamKeyEventType eventType); }
}
