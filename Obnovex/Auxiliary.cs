/*
 * Wraps one aux output with its number and relays the SDK's source-change callback to onInput,
 * passing this wrapper.
 */
using System;
using BMDSwitcherAPI;

namespace Obnovex
{
    public class Auxiliary
    {
        public int AuxiliaryNumber;
        public IBMDSwitcherInputAux Aux;
        public delegate void onInputDelegate(Auxiliary Auxiliary);
        /// <summary>
        /// Starts as a no-op, and the callback reads the field when it fires, so a handler assigned
        /// later takes effect.
        /// </summary>
        public onInputDelegate onInput = (Auxiliary) => { };

        public Auxiliary( int AuxNumber, IBMDSwitcherInputAux Aux)
        {
           
            this.AuxiliaryNumber = AuxNumber;
            this.Aux = Aux;
            InputAuxMonitor InputAuxCallback = new InputAuxMonitor();


            InputAuxCallback.InputSourceChanged += delegate (Object sender, Object args) {
                onInput(this);
            };
            Aux.AddCallback(InputAuxCallback);

        }

    }
}
