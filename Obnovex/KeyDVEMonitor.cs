/*
 * Turns the switcher SDK's key DVE parameter notifications into twenty separate .NET events, one
 * for each event type it recognises. The SDK calls Notify with an event type, and a switch maps
 * that value to the matching event and raises it with this monitor as sender and null arguments.
 * Unlike InputMonitor, it keeps no reference to the parameters object, so subscribers that need
 * the changed value must query the DVE parameters they hold themselves. Event types with no case
 * here are dropped silently.
 */
using BMDSwitcherAPI;

namespace Obnovex
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to this assembly, unlike the public
    /// InputMonitor.
    /// </summary>
    class KeyDVEMonitor : IBMDSwitcherKeyDVEParametersCallback
    {
        /// <summary>
        /// Each event carries no payload because it is raised with a null argument object, so a
        /// handler learns only which property changed and which monitor reported it.
        /// </summary>
        public event SwitcherEventHandler BorderBevelChanged;
        public event SwitcherEventHandler BorderBevelPositionChanged;
        public event SwitcherEventHandler BorderBevelSoftnessChanged;
        public event SwitcherEventHandler BorderEnabledChanged;
        public event SwitcherEventHandler BorderHueChanged;
        public event SwitcherEventHandler BorderLumaChanged;
        public event SwitcherEventHandler BorderOpacityChanged;
        public event SwitcherEventHandler BorderSaturationChanged;
        public event SwitcherEventHandler BorderSoftnessInChanged;
        public event SwitcherEventHandler BorderSoftnessOutChanged;
        public event SwitcherEventHandler BorderWidthInChanged;
        public event SwitcherEventHandler BorderWidthOutChanged;
        public event SwitcherEventHandler LightSourceAltitudeChanged;
        public event SwitcherEventHandler LightSourceDirectionChanged;
        public event SwitcherEventHandler MaskedChanged;
        public event SwitcherEventHandler MaskBottomChanged;
        public event SwitcherEventHandler MaskLeftChanged;
        public event SwitcherEventHandler MaskRightChanged;
        public event SwitcherEventHandler MaskTopChanged;
        public event SwitcherEventHandler ShadowChanged;

        /// <summary>
        /// Explicit interface implementation, so it can be called only through an
        /// IBMDSwitcherKeyDVEParametersCallback reference. Handlers run synchronously inside this
        /// call, one event per notification, so a slow handler delays the return to the caller.
        /// </summary>
        void IBMDSwitcherKeyDVEParametersCallback.Notify(_BMDSwitcherKeyDVEParametersEventType eventType)
        {
            switch (eventType)
            {
            // Every case follows the same pattern: check the event for subscribers, then raise it.
            // The null check stops an event with no subscribers from throwing
            // NullReferenceException.
            case _BMDSwitcherKeyDVEParametersEventType.bmdSwitcherKeyDVEParametersEventTypeBorderBevelChanged:
                { if (BorderBevelChanged != null) { BorderBevelChanged(this, null); } }
                break;
            case _BMDSwitcherKeyDVEParametersEventType.bmdSwitcherKeyDVEParametersEventTypeBorderBevelPositionChanged:
                { if (BorderBevelPositionChanged != null) { BorderBevelPositionChanged(this, null); } }
                break;
            case _BMDSwitcherKeyDVEParametersEventType.bmdSwitcherKeyDVEParametersEventTypeBorderBevelSoftnessChanged:
                { if (BorderBevelSoftnessChanged != null) { BorderBevelSoftnessChanged(this, null); } }
                break;
            case _BMDSwitcherKeyDVEParametersEventType.bmdSwitcherKeyDVEParametersEventTypeBorderEnabledChanged:
                { if (BorderEnabledChanged != null) { BorderEnabledChanged(this, null); } }
                break;
            case _BMDSwitcherKeyDVEParametersEventType.bmdSwitcherKeyDVEParametersEventTypeBorderHueChanged:
                { if (BorderHueChanged != null) { BorderHueChanged(this, null); } }
                break;
            case _BMDSwitcherKeyDVEParametersEventType.bmdSwitcherKeyDVEParametersEventTypeBorderLumaChanged:
                { if (BorderLumaChanged != null) { BorderLumaChanged(this, null); } }
                break;
            case _BMDSwitcherKeyDVEParametersEventType.bmdSwitcherKeyDVEParametersEventTypeBorderOpacityChanged:
                { if (BorderOpacityChanged != null) { BorderOpacityChanged(this, null); } }
                break;
            case _BMDSwitcherKeyDVEParametersEventType.bmdSwitcherKeyDVEParametersEventTypeBorderSaturationChanged:
                { if (BorderSaturationChanged != null) { BorderSaturationChanged(this, null); } }
                break;
            // Softness and width each have separate In and Out events, mapped one-to-one to the
            // SDK's In and Out event types.
            case _BMDSwitcherKeyDVEParametersEventType.bmdSwitcherKeyDVEParametersEventTypeBorderSoftnessInChanged:
                { if (BorderSoftnessInChanged != null) { BorderSoftnessInChanged(this, null); } }
                break;
            case _BMDSwitcherKeyDVEParametersEventType.bmdSwitcherKeyDVEParametersEventTypeBorderSoftnessOutChanged:
                { if (BorderSoftnessOutChanged != null) { BorderSoftnessOutChanged(this, null); } }
                break;
            case _BMDSwitcherKeyDVEParametersEventType.bmdSwitcherKeyDVEParametersEventTypeBorderWidthInChanged:
                { if (BorderWidthInChanged != null) { BorderWidthInChanged(this, null); } }
                break;
            case _BMDSwitcherKeyDVEParametersEventType.bmdSwitcherKeyDVEParametersEventTypeBorderWidthOutChanged:
                { if (BorderWidthOutChanged != null) { BorderWidthOutChanged(this, null); } }
                break;
            case _BMDSwitcherKeyDVEParametersEventType.bmdSwitcherKeyDVEParametersEventTypeLightSourceAltitudeChanged:
                { if (LightSourceAltitudeChanged != null) { LightSourceAltitudeChanged(this, null); } }
                break;
            case _BMDSwitcherKeyDVEParametersEventType.bmdSwitcherKeyDVEParametersEventTypeLightSourceDirectionChanged:
                { if (LightSourceDirectionChanged != null) { LightSourceDirectionChanged(this, null); } }
                break;
            // Case order does not matter here: MaskBottom sits before Masked, and each value still
            // reaches only its own event.
            case _BMDSwitcherKeyDVEParametersEventType.bmdSwitcherKeyDVEParametersEventTypeMaskBottomChanged:
                { if (MaskBottomChanged != null) { MaskBottomChanged(this, null); } }
                break;
            case _BMDSwitcherKeyDVEParametersEventType.bmdSwitcherKeyDVEParametersEventTypeMaskedChanged:
                { if (MaskedChanged != null) { MaskedChanged(this, null); } }
                break;
            case _BMDSwitcherKeyDVEParametersEventType.bmdSwitcherKeyDVEParametersEventTypeMaskLeftChanged:
                { if (MaskLeftChanged != null) { MaskLeftChanged(this, null); } }
                break;
            case _BMDSwitcherKeyDVEParametersEventType.bmdSwitcherKeyDVEParametersEventTypeMaskRightChanged:
                { if (MaskRightChanged != null) { MaskRightChanged(this, null); } }
                break;
            // Each of the four mask edges has its own event, so a subscriber that wants any edge
            // change must subscribe to MaskTop, MaskBottom, MaskLeft and MaskRight separately.
            case _BMDSwitcherKeyDVEParametersEventType.bmdSwitcherKeyDVEParametersEventTypeMaskTopChanged:
                { if (MaskTopChanged != null) { MaskTopChanged(this, null); } }
                break;
            case _BMDSwitcherKeyDVEParametersEventType.bmdSwitcherKeyDVEParametersEventTypeShadowChanged:
                { if (ShadowChanged != null) { ShadowChanged(this, null); } }
                break;
            // Any other event type value lands here and raises nothing, so supporting a new
            // notification needs both a new event field and a new case.
            default:
                break;
            }
        }
    }
}
