/*
 * Holds the header of a loaded apuração: its ID, the period, when and by whom it was processed,
 * and the bases read. Contrato_Apuracao_Fornecimento_Rol.Carregar fills it from the first row of
 * the first result table.
 */
using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Servicos.Contrato
{
    /// <summary>
    /// Cabeçalho da apuração carregada: período, data e usuário do processamento e as bases lidas.
    /// </summary>
    public class Contrato_Apuracao_Cabecalho
    {
        public Int32 ID
        {
            get;
            set;
        }

        public DateTime Periodo_Inicio
        {
            get;
            set;
        }

        public DateTime Periodo_Fim
        {
            get;
            set;
        }

        public DateTime Processamento_Data
        {
            get;
            set;
        }

        public String Processamento_Usuario
        {
            get;
            set;
        }

        /// <summary>
        /// Starts empty. Carregar adds one entry for each row of result table 3.
        /// </summary>
        public List<Contrato_Apuracao_Empresa_Lida> Empresas
        {
            get;
        } = new List<Contrato_Apuracao_Empresa_Lida>();
    }
}
