/*
 * Carries a type identifier and an account identifier, set once by the constructor and read-only
 * afterwards, for event handlers.
 */
using System;

namespace BriveVan.Financeiro.Extrato_Bancario {
    public class Abrir_Extrato_Saldos_EventArgs : EventArgs {
        public Int32 Tipo_ID { get; }
        public Int32 Conta_ID { get; }

        public Abrir_Extrato_Saldos_EventArgs(Int32 iTipo_ID, Int32 iConta_ID) {
            Tipo_ID = iTipo_ID;
            Conta_ID = iConta_ID;
        }
    }
}
