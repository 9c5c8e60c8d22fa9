/*
 * Carries an SNMP version 1 trap PDU from SnmpSharpNet as event arguments. The parameterless
 * constructor supplies an empty TrapPdu, so TrapInfo is set unless a caller passes or assigns
 * null.
 */
namespace TalraVio.Snmp.ServerDataTool
{
    using System;
    using SnmpSharpNet;

    class EventTrapReceiveV1 : EventArgs
    {
        #region TrapInfo Property

        private TrapPdu mi_TrapInfo_O;
        
        /// <summary>
        /// V1 Trap-PDU containing Trap information
        /// </summary>
        public TrapPdu TrapInfo
        {
            get { return mi_TrapInfo_O; }
            set { mi_TrapInfo_O = value; }
        }

        #endregion

        public EventTrapReceiveV1()
        {
            TrapInfo = new TrapPdu();
        }

        public EventTrapReceiveV1(TrapPdu info)
        {
            TrapInfo = info;
        }
    }
}
