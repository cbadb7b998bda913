/*
 * Carries the key that was loaded before an unload to both unload events.
 */
using System;


namespace BriveVan.Componentes.CALTARIXPersistencia {
    public class CALTARIXPesistencia_Single_DescarregarEventArgs : EventArgs {
        public string Chave_Primaria_Anterior { get; set; } = string.Empty;

        public CALTARIXPesistencia_Single_DescarregarEventArgs() { }
	}
}
