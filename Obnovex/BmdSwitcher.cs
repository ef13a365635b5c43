/*
 * Bridges switcher hardware callbacks from the BMDSwitcherAPI library into .NET delegates and
 * events, and pushes transition, program and preview values back to a mix-effect block.
 * MixEffectBlock wraps one block interface: its constructor hooks a MixEffectBlockMonitor to that
 * interface, and each monitor event is forwarded to a replaceable delegate that receives the
 * wrapper. KeyFlyMonitor and KeyMonitor implement the library's callback interfaces. Their Notify
 * methods map each reported event type to one .NET event, and subscribers are added and removed
 * without locks by compare-and-swap loops on the backing delegate fields. Notify reads those same
 * fields, so subscriptions may change while callbacks arrive.
 */
namespace Obnovex
{
	using BMDSwitcherAPI;
	using System;
	using System.Threading;

	/// <summary>
	/// Pairs a block number with its BMDSwitcherAPI mix-effect interface, turns the block's change
	/// notifications into calls on three public delegates, and writes transition, program and
	/// preview values back to the block.
	/// </summary>
	public class MixEffectBlock
	{
		/// <summary>
		/// Stored as given and not read by any code here; handlers reach it through the wrapper
		/// passed to them, which lets one handler serve several blocks and still tell them apart.
		/// </summary>
		public int MixEffectBlockNumber;

		/// <summary>
		/// Public and writable, so the setters below check it for null on every call instead of
		/// trusting the constructor's value.
		/// </summary>
		public IBMDSwitcherMixEffectBlock EffectBlock;

		/// <summary>
		/// A plain field, not an event: assigning with = replaces whatever handler was there, while
		/// += combines. Invoked with this wrapper when the monitor reports a program input change.
		/// </summary>
		public onProgramDelegate onProgram;

		/// <summary>
		/// Invoked with this wrapper when the monitor reports a preview input change; the
		/// assignment rules are the same as for onProgram.
		/// </summary>
		public onPreviewDelegate onPreview;

		/// <summary>
		/// Invoked with this wrapper when the monitor reports a transition position change, for
		/// example while the fader moves.
		/// </summary>
		public onFaderDelegate onFader;

        /// <summary>
        /// Defaults must be in place before AddCallback runs, because the block may call back as
        /// soon as the monitor is registered, and invoking a null delegate field would throw.
        /// </summary>
        public MixEffectBlock(int BlockNumber, IBMDSwitcherMixEffectBlock EffectBlock)
        {
            this.MixEffectBlockNumber = BlockNumber;
            this.EffectBlock = EffectBlock;
            // The no-op lambdas mean the forwarding code needs no null checks, as long as no
            // caller later assigns null to one of these fields.
            this.onProgram = (MixEffectBlock block) => { };
            this.onPreview = (MixEffectBlock block) => { };
            this.onFader = (MixEffectBlock block) => { };
            // The monitor lives only in a local, so after the constructor returns the reference
            // handed to AddCallback is the only one this code keeps.
            MixEffectBlockMonitor mixEffectBlockMonitor = new MixEffectBlockMonitor();
            // Each lambda reads this.onProgram (and its siblings) when the event fires, not when
            // it is subscribed, so a handler assigned after construction still takes effect. The
            // sender and event arguments are discarded.
            mixEffectBlockMonitor.ProgramInputChanged += (object s, object a) => this.onProgram(this);
            mixEffectBlockMonitor.PreviewInputChanged += (object s, object a) => this.onPreview(this);
            mixEffectBlockMonitor.TransitionPositionChanged += (object s, object a) => this.onFader(this);
            // Registration comes last, after all three forwarders are attached, so no notification
            // can arrive at a monitor that has no subscribers yet.
            EffectBlock.AddCallback(mixEffectBlockMonitor);
        }

        /// <summary>
        /// Writes the transition position as a float property of the block. When EffectBlock is
        /// null the call does nothing and reports nothing.
        /// </summary>
        public void setFade(float input)
        {
            if (this.EffectBlock != null)
            {
                // Any exception thrown by SetFloat reaches the caller unchanged.
                this.EffectBlock.SetFloat(_BMDSwitcherMixEffectBlockPropertyId.bmdSwitcherMixEffectBlockPropertyIdTransitionPosition, input);
            }
        }

        /// <summary>
        /// Sets the block's program input to the given input id through SetInt. It does nothing
        /// when EffectBlock is null, and it lets exceptions from SetInt reach the caller.
        /// </summary>
        public void setProgram(long input)
        {
            if (this.EffectBlock != null)
            {
                this.EffectBlock.SetInt(_BMDSwitcherMixEffectBlockPropertyId.bmdSwitcherMixEffectBlockPropertyIdProgramInput, input);
            }
        }

        /// <summary>
        /// Same as setProgram but for the preview input, with one difference in how errors are
        /// handled.
        /// </summary>
        public void setPreview(long input)
        {
            if (this.EffectBlock != null)
            {
                // An InvalidCastException from SetInt is caught and discarded, so the caller sees
                // no error. Every other exception type still propagates.
                try
                {
                    this.EffectBlock.SetInt(_BMDSwitcherMixEffectBlockPropertyId.bmdSwitcherMixEffectBlockPropertyIdPreviewInput, input);
                }
                catch (InvalidCastException)
                {
                }
            }
        }

        /// <summary>
        /// Receives the wrapper whose transition position changed; the state itself is not passed
        /// and has to be read from the wrapper's EffectBlock.
        /// </summary>
        public delegate void onFaderDelegate(MixEffectBlock MixEffectBlock);
        
		/// <summary>
		/// Receives the wrapper whose preview input changed.
		/// </summary>
		public delegate void onPreviewDelegate(MixEffectBlock MixEffectBlock);
        
		/// <summary>
		/// Receives the wrapper whose program input changed.
		/// </summary>
		public delegate void onProgramDelegate(MixEffectBlock MixEffectBlock);
    }
	
	/// <summary>
	/// Receives key fly parameter notifications through IBMDSwitcherKeyFlyParametersCallback and
	/// raises one .NET event for each of the eleven event types handled in Notify; any other type
	/// is ignored.
	/// </summary>
	internal class KeyFlyMonitor : IBMDSwitcherKeyFlyParametersCallback
	{
		/// <summary>
		/// Each backing field holds the combined subscriber list for one event, or null when nobody
		/// is subscribed. The add/remove accessors write these fields and Notify reads them.
		/// </summary>
		private SwitcherEventHandler CanFlyChangedEvent;

		private SwitcherEventHandler FlyChangedEvent;

		private SwitcherEventHandler IsAtKeyFramesChangedEvent;

		private SwitcherEventHandler IsKeyFrameStoredChangedEvent;

		private SwitcherEventHandler IsRunningChangedEvent;

		private SwitcherEventHandler PositionXChangedEvent;
		
		private SwitcherEventHandler PositionYChangedEvent;

		private SwitcherEventHandler RateChangedEvent;

		private SwitcherEventHandler RotationChangedEvent;

		private SwitcherEventHandler SizeXChangedEvent;
		
		private SwitcherEventHandler SizeYChangedEvent;

		/// <summary>
		/// Raised from Notify for the can-fly event type. The accessor makes a lock-free update:
		/// take a snapshot, build a new list, and store it only if the field still equals the
		/// snapshot, retrying otherwise.
		/// </summary>
		public event SwitcherEventHandler CanFlyChanged
		{
			add
			{
				SwitcherEventHandler switcherEventHandler;
				// This snapshot is the expected value for the first CompareExchange; after a
				// failed attempt it holds the value another thread wrote.
				SwitcherEventHandler canFlyChangedEvent = this.CanFlyChangedEvent;
				do
				{
					switcherEventHandler = canFlyChangedEvent;
					// Delegate.Combine with a null first argument returns the new handler itself.
					// Adding the same handler twice puts it in the list twice, so it runs twice
					// per notification.
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Combine(switcherEventHandler, value);
					// CompareExchange returns the value the field held before the call. Worked
					// example: A and B both read null, and B stores hB first. A's exchange then
					// finds hB instead of null, returns hB and stores nothing, so A loops and
					// combines onto hB.
					canFlyChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.CanFlyChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (canFlyChangedEvent != switcherEventHandler);
			}
			// Mirrors add, but builds the new list with Delegate.Remove, again retrying until no
			// other writer has changed the field in between.
			remove
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler canFlyChangedEvent = this.CanFlyChangedEvent;
				do
				{
					switcherEventHandler = canFlyChangedEvent;
					// Delegate.Remove drops the last matching occurrence. Removing a handler that
					// is not subscribed returns the list unchanged, so the exchange succeeds and
					// nothing changes. Removing the only handler yields null.
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Remove(switcherEventHandler, value);
					canFlyChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.CanFlyChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (canFlyChangedEvent != switcherEventHandler);
			}
		}

		/// <summary>
		/// Raised from Notify for the fly-changed event type; add and remove repeat the
		/// compare-and-swap loop of CanFlyChanged on FlyChangedEvent.
		/// </summary>
		public event SwitcherEventHandler FlyChanged
		{
			add
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler flyChangedEvent = this.FlyChangedEvent;
				do
				{
					switcherEventHandler = flyChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Combine(switcherEventHandler, value);
					flyChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.FlyChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (flyChangedEvent != switcherEventHandler);
			}
			remove
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler flyChangedEvent = this.FlyChangedEvent;
				do
				{
					switcherEventHandler = flyChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Remove(switcherEventHandler, value);
					flyChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.FlyChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (flyChangedEvent != switcherEventHandler);
			}
		}

		/// <summary>
		/// Raised for the is-at-key-frames event type. Each accessor loops until the value
		/// CompareExchange returns equals the snapshot it started from.
		/// </summary>
		public event SwitcherEventHandler IsAtKeyFramesChanged
		{
			add
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler isAtKeyFramesChangedEvent = this.IsAtKeyFramesChangedEvent;
				do
				{
					switcherEventHandler = isAtKeyFramesChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Combine(switcherEventHandler, value);
					isAtKeyFramesChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.IsAtKeyFramesChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (isAtKeyFramesChangedEvent != switcherEventHandler);
			}
			remove
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler isAtKeyFramesChangedEvent = this.IsAtKeyFramesChangedEvent;
				do
				{
					switcherEventHandler = isAtKeyFramesChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Remove(switcherEventHandler, value);
					isAtKeyFramesChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.IsAtKeyFramesChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (isAtKeyFramesChangedEvent != switcherEventHandler);
			}
		}

		/// <summary>
		/// Raised for the key-frame-stored event type. The keyFrame argument Notify receives is not
		/// passed on, so subscribers learn only that a change happened.
		/// </summary>
		public event SwitcherEventHandler IsKeyFrameStoredChanged
		{
			add
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler isKeyFrameStoredChangedEvent = this.IsKeyFrameStoredChangedEvent;
				do
				{
					switcherEventHandler = isKeyFrameStoredChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Combine(switcherEventHandler, value);
					isKeyFrameStoredChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.IsKeyFrameStoredChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (isKeyFrameStoredChangedEvent != switcherEventHandler);
			}
			remove
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler isKeyFrameStoredChangedEvent = this.IsKeyFrameStoredChangedEvent;
				do
				{
					switcherEventHandler = isKeyFrameStoredChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Remove(switcherEventHandler, value);
					isKeyFrameStoredChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.IsKeyFrameStoredChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (isKeyFrameStoredChangedEvent != switcherEventHandler);
			}
		}

		/// <summary>
		/// Raised for the is-running event type. Like every event here, the sender is this monitor
		/// and the argument is null.
		/// </summary>
		public event SwitcherEventHandler IsRunningChanged
		{
			add
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler isRunningChangedEvent = this.IsRunningChangedEvent;
				do
				{
					switcherEventHandler = isRunningChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Combine(switcherEventHandler, value);
					isRunningChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.IsRunningChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (isRunningChangedEvent != switcherEventHandler);
			}
			remove
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler isRunningChangedEvent = this.IsRunningChangedEvent;
				do
				{
					switcherEventHandler = isRunningChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Remove(switcherEventHandler, value);
					isRunningChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.IsRunningChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (isRunningChangedEvent != switcherEventHandler);
			}
		}

		/// <summary>
		/// Raised for the X position event type; there is one event per axis, and PositionYChanged
		/// is raised separately.
		/// </summary>
		public event SwitcherEventHandler PositionXChanged
		{
			add
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler positionXChangedEvent = this.PositionXChangedEvent;
				do
				{
					switcherEventHandler = positionXChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Combine(switcherEventHandler, value);
					positionXChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.PositionXChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (positionXChangedEvent != switcherEventHandler);
			}
			remove
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler positionXChangedEvent = this.PositionXChangedEvent;
				do
				{
					switcherEventHandler = positionXChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Remove(switcherEventHandler, value);
					positionXChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.PositionXChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (positionXChangedEvent != switcherEventHandler);
			}
		}

		/// <summary>
		/// Raised for the Y position event type, independently of PositionXChanged.
		/// </summary>
		public event SwitcherEventHandler PositionYChanged
		{
			add
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler positionYChangedEvent = this.PositionYChangedEvent;
				do
				{
					switcherEventHandler = positionYChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Combine(switcherEventHandler, value);
					positionYChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.PositionYChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (positionYChangedEvent != switcherEventHandler);
			}
			remove
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler positionYChangedEvent = this.PositionYChangedEvent;
				do
				{
					switcherEventHandler = positionYChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Remove(switcherEventHandler, value);
					positionYChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.PositionYChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (positionYChangedEvent != switcherEventHandler);
			}
		}

		/// <summary>
		/// Raised for the rate event type; its accessors follow the same retry loop on
		/// RateChangedEvent.
		/// </summary>
		public event SwitcherEventHandler RateChanged
		{
			add
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler rateChangedEvent = this.RateChangedEvent;
				do
				{
					switcherEventHandler = rateChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Combine(switcherEventHandler, value);
					rateChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.RateChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (rateChangedEvent != switcherEventHandler);
			}
			remove
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler rateChangedEvent = this.RateChangedEvent;
				do
				{
					switcherEventHandler = rateChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Remove(switcherEventHandler, value);
					rateChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.RateChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (rateChangedEvent != switcherEventHandler);
			}
		}

		/// <summary>
		/// Raised for the rotation event type.
		/// </summary>
		public event SwitcherEventHandler RotationChanged
		{
			add
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler rotationChangedEvent = this.RotationChangedEvent;
				do
				{
					switcherEventHandler = rotationChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Combine(switcherEventHandler, value);
					rotationChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.RotationChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (rotationChangedEvent != switcherEventHandler);
			}
			remove
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler rotationChangedEvent = this.RotationChangedEvent;
				do
				{
					switcherEventHandler = rotationChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Remove(switcherEventHandler, value);
					rotationChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.RotationChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (rotationChangedEvent != switcherEventHandler);
			}
		}

		/// <summary>
		/// Raised for the X size event type; SizeYChanged reports the other axis.
		/// </summary>
		public event SwitcherEventHandler SizeXChanged
		{
			add
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler sizeXChangedEvent = this.SizeXChangedEvent;
				do
				{
					switcherEventHandler = sizeXChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Combine(switcherEventHandler, value);
					sizeXChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.SizeXChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (sizeXChangedEvent != switcherEventHandler);
			}
			remove
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler sizeXChangedEvent = this.SizeXChangedEvent;
				do
				{
					switcherEventHandler = sizeXChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Remove(switcherEventHandler, value);
					sizeXChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.SizeXChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (sizeXChangedEvent != switcherEventHandler);
			}
		}

		/// <summary>
		/// Raised for the Y size event type; it is the last event that Notify dispatches.
		/// </summary>
		public event SwitcherEventHandler SizeYChanged
		{
			add
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler sizeYChangedEvent = this.SizeYChangedEvent;
				do
				{
					switcherEventHandler = sizeYChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Combine(switcherEventHandler, value);
					sizeYChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.SizeYChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (sizeYChangedEvent != switcherEventHandler);
			}
			remove
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler sizeYChangedEvent = this.SizeYChangedEvent;
				do
				{
					switcherEventHandler = sizeYChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Remove(switcherEventHandler, value);
					sizeYChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.SizeYChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (sizeYChangedEvent != switcherEventHandler);
			}
		}

		/// <summary>
		/// Starts with every backing field null, so Notify does nothing until handlers are
		/// attached.
		/// </summary>
		public KeyFlyMonitor()
		{
		}

		/// <summary>
		/// Implemented explicitly, so it can be called only through the callback interface and not
		/// as a public member of the class. The ?. operator reads each field once, so a handler
		/// removed on another thread between the check and the call cannot cause a null
		/// dereference.
		/// </summary>
		void BMDSwitcherAPI.IBMDSwitcherKeyFlyParametersCallback.Notify(_BMDSwitcherKeyFlyParametersEventType EventType, _BMDSwitcherFlyKeyFrame keyFrame)
		{
			switch (EventType)
			{
				case _BMDSwitcherKeyFlyParametersEventType.bmdSwitcherKeyFlyParametersEventTypeCanFlyChanged:
				{
					// Handlers get null as their second argument and must not dereference it.
					this.CanFlyChangedEvent?.Invoke(this, null);
					return;
				}
				case _BMDSwitcherKeyFlyParametersEventType.bmdSwitcherKeyFlyParametersEventTypeFlyChanged:
				{
					this.FlyChangedEvent?.Invoke(this, null);
					return;
				}
				case _BMDSwitcherKeyFlyParametersEventType.bmdSwitcherKeyFlyParametersEventTypeIsAtKeyFramesChanged:
				{
					this.IsAtKeyFramesChangedEvent?.Invoke(this, null);
					return;
				}
				case _BMDSwitcherKeyFlyParametersEventType.bmdSwitcherKeyFlyParametersEventTypeIsKeyFrameStoredChanged:
				{
					this.IsKeyFrameStoredChangedEvent?.Invoke(this, null);
					return;
				}
				case _BMDSwitcherKeyFlyParametersEventType.bmdSwitcherKeyFlyParametersEventTypeIsRunningChanged:
				{
					this.IsRunningChangedEvent?.Invoke(this, null);
					return;
				}
				case _BMDSwitcherKeyFlyParametersEventType.bmdSwitcherKeyFlyParametersEventTypePositionXChanged:
				{
					this.PositionXChangedEvent?.Invoke(this, null);
					return;
				}
				case _BMDSwitcherKeyFlyParametersEventType.bmdSwitcherKeyFlyParametersEventTypePositionYChanged:
				{
					this.PositionYChangedEvent?.Invoke(this, null);
					return;
				}
				case _BMDSwitcherKeyFlyParametersEventType.bmdSwitcherKeyFlyParametersEventTypeRateChanged:
				{
					this.RateChangedEvent?.Invoke(this, null);
					return;
				}
				case _BMDSwitcherKeyFlyParametersEventType.bmdSwitcherKeyFlyParametersEventTypeRotationChanged:
				{
					this.RotationChangedEvent?.Invoke(this, null);
					return;
				}
				case _BMDSwitcherKeyFlyParametersEventType.bmdSwitcherKeyFlyParametersEventTypeSizeXChanged:
				{
					this.SizeXChangedEvent?.Invoke(this, null);
					return;
				}
				case _BMDSwitcherKeyFlyParametersEventType.bmdSwitcherKeyFlyParametersEventTypeSizeYChanged:
				{
					this.SizeYChangedEvent?.Invoke(this, null);
					return;
				}
				// Event types not listed above fall through to here and are ignored without error.
				default:
				{
					return;
				}
			}
		}
	}
	
	/// <summary>
	/// Public counterpart for key notifications: it implements IBMDSwitcherKeyCallback and maps six
	/// key event types to .NET events, using the same compare-and-swap accessors as KeyFlyMonitor.
	/// </summary>
	public class KeyMonitor : IBMDSwitcherKeyCallback
	{
		/// <summary>
		/// Backing list for InputCutChanged; it is null until the first subscription and becomes
		/// null again once the last handler is removed.
		/// </summary>
		private SwitcherEventHandler InputCutChangedEvent;

		private SwitcherEventHandler InputFillChangedEvent;

		private SwitcherEventHandler MaskedChangedEvent;

		private SwitcherEventHandler OnAirChangedEvent;

		private SwitcherEventHandler TypeChangedEvent;

		/// <summary>
		/// Declared last among the fields and first among the events, but its dispatch case is the
		/// last one in Notify; the order has no effect on behaviour.
		/// </summary>
		private SwitcherEventHandler CanBeDVEKeyChangedEvent;
		
		/// <summary>
		/// Raised when the key reports a change in its can-be-DVE-key state; the add and remove
		/// loops retry until their CompareExchange succeeds.
		/// </summary>
		public event SwitcherEventHandler CanBeDVEKeyChanged
		{
			add
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler canBeDVEKeyChangedEvent = this.CanBeDVEKeyChangedEvent;
				do
				{
					switcherEventHandler = canBeDVEKeyChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Combine(switcherEventHandler, value);
					canBeDVEKeyChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.CanBeDVEKeyChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (canBeDVEKeyChangedEvent != switcherEventHandler);
			}
			remove
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler canBeDVEKeyChangedEvent = this.CanBeDVEKeyChangedEvent;
				do
				{
					switcherEventHandler = canBeDVEKeyChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Remove(switcherEventHandler, value);
					canBeDVEKeyChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.CanBeDVEKeyChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (canBeDVEKeyChangedEvent != switcherEventHandler);
			}
		}

		/// <summary>
		/// Raised for the input-cut event type.
		/// </summary>
		public event SwitcherEventHandler InputCutChanged
		{
			add
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler inputCutChangedEvent = this.InputCutChangedEvent;
				do
				{
					switcherEventHandler = inputCutChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Combine(switcherEventHandler, value);
					inputCutChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.InputCutChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (inputCutChangedEvent != switcherEventHandler);
			}
			remove
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler inputCutChangedEvent = this.InputCutChangedEvent;
				do
				{
					switcherEventHandler = inputCutChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Remove(switcherEventHandler, value);
					inputCutChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.InputCutChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (inputCutChangedEvent != switcherEventHandler);
			}
		}

		/// <summary>
		/// Raised for the input-fill event type.
		/// </summary>
		public event SwitcherEventHandler InputFillChanged
		{
			add
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler inputFillChangedEvent = this.InputFillChangedEvent;
				do
				{
					switcherEventHandler = inputFillChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Combine(switcherEventHandler, value);
					inputFillChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.InputFillChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (inputFillChangedEvent != switcherEventHandler);
			}
			remove
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler inputFillChangedEvent = this.InputFillChangedEvent;
				do
				{
					switcherEventHandler = inputFillChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Remove(switcherEventHandler, value);
					inputFillChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.InputFillChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (inputFillChangedEvent != switcherEventHandler);
			}
		}

		/// <summary>
		/// Raised for the masked event type.
		/// </summary>
		public event SwitcherEventHandler MaskedChanged
		{
			add
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler maskedChangedEvent = this.MaskedChangedEvent;
				do
				{
					switcherEventHandler = maskedChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Combine(switcherEventHandler, value);
					maskedChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.MaskedChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (maskedChangedEvent != switcherEventHandler);
			}
			remove
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler maskedChangedEvent = this.MaskedChangedEvent;
				do
				{
					switcherEventHandler = maskedChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Remove(switcherEventHandler, value);
					maskedChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.MaskedChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (maskedChangedEvent != switcherEventHandler);
			}
		}

		/// <summary>
		/// Raised for the on-air event type.
		/// </summary>
		public event SwitcherEventHandler OnAirChanged
		{
			add
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler onAirChangedEvent = this.OnAirChangedEvent;
				do
				{
					switcherEventHandler = onAirChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Combine(switcherEventHandler, value);
					onAirChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.OnAirChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (onAirChangedEvent != switcherEventHandler);
			}
			remove
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler onAirChangedEvent = this.OnAirChangedEvent;
				do
				{
					switcherEventHandler = onAirChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Remove(switcherEventHandler, value);
					onAirChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.OnAirChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (onAirChangedEvent != switcherEventHandler);
			}
		}

		/// <summary>
		/// Raised for the key type event type.
		/// </summary>
		public event SwitcherEventHandler TypeChanged
		{
			add
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler typeChangedEvent = this.TypeChangedEvent;
				do
				{
					switcherEventHandler = typeChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Combine(switcherEventHandler, value);
					typeChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.TypeChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (typeChangedEvent != switcherEventHandler);
			}
			remove
			{
				SwitcherEventHandler switcherEventHandler;
				SwitcherEventHandler typeChangedEvent = this.TypeChangedEvent;
				do
				{
					switcherEventHandler = typeChangedEvent;
					SwitcherEventHandler switcherEventHandler1 = (SwitcherEventHandler)Delegate.Remove(switcherEventHandler, value);
					typeChangedEvent = Interlocked.CompareExchange<SwitcherEventHandler>(ref this.TypeChangedEvent, switcherEventHandler1, switcherEventHandler);
				}
				while (typeChangedEvent != switcherEventHandler);
			}
		}

		/// <summary>
		/// Like KeyFlyMonitor, it starts with no subscribers and raises nothing until handlers are
		/// attached.
		/// </summary>
		public KeyMonitor()
		{
		}

		/// <summary>
		/// Unlike the fly callback, this Notify takes only the event type. Each case invokes at
		/// most one event with this monitor as sender and null arguments, then returns.
		/// </summary>
		void BMDSwitcherAPI.IBMDSwitcherKeyCallback.Notify(_BMDSwitcherKeyEventType EventType)
		{
			switch (EventType)
			{
				case _BMDSwitcherKeyEventType.bmdSwitcherKeyEventTypeInputCutChanged:
				{
					this.InputCutChangedEvent?.Invoke(this, null);
					return;
				}
				case _BMDSwitcherKeyEventType.bmdSwitcherKeyEventTypeInputFillChanged:
				{
					this.InputFillChangedEvent?.Invoke(this, null);
					return;
				}
				case _BMDSwitcherKeyEventType.bmdSwitcherKeyEventTypeMaskedChanged:
				{
					this.MaskedChangedEvent?.Invoke(this, null);
					return;
				}
				case _BMDSwitcherKeyEventType.bmdSwitcherKeyEventTypeOnAirChanged:
				{
					this.OnAirChangedEvent?.Invoke(this, null);
					return;
				}
				case _BMDSwitcherKeyEventType.bmdSwitcherKeyEventTypeTypeChanged:
				{
					this.TypeChangedEvent?.Invoke(this, null);
					return;
				}
				case _BMDSwitcherKeyEventType.bmdSwitcherKeyEventTypeCanBeDVEKeyChanged:
				{
					this.CanBeDVEKeyChangedEvent?.Invoke(this, null);
					return;
				}
				// Key event types without a case here are ignored.
				default:
				{
					return;
				}
			}
		}
	}
}
