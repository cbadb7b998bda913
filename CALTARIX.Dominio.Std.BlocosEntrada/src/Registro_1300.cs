using System;
using System.Collections.Generic;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Record type 1300, a ledger posting with debit and credit accounts. It owns a list of 1310
    /// child entries.
    /// </summary>
    public class Registro_1300
    {
        /// <summary>
        /// 	Data do Lançamento
        /// </summary>
        public DateTime? Data_Lancamento { get; set; }

        /// <summary>
        /// 	Conta Contabil Débito
        /// </summary>
        public int? Conta_Contabil_Debito { get; set; }

        /// <summary>
        /// 	Conta Contabil Crédito
        /// </summary>
        public int? Conta_Contabil_Credito { get; set; }

        /// <summary>
        /// 	Valor do Lançamento
        /// </summary>
        public decimal? Valor_Lancamento { get; set; }

        /// <summary>
        /// 	Código Histórico Contábil
        /// </summary>
        public int? Codigo_Historico_Contabil { get; set; }

        /// <summary>
        /// 	Descrição do Histórico Contábil
        /// </summary>
        public string Descricao_Historico_Contabil { get; set; }

        /// <summary>
        /// 	Usuário
        /// </summary>
        public string Usuario { get; set; }

        /// <summary>
        /// 	Código Filial
        /// </summary>
        public int? Codigo_Filial { get; set; }



        /// <summary>
        /// pt-BR with "F" turns 1500.75 at 2 places into "1500,75" with no grouping. A null gives
        /// an empty string.
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            if (!valor.HasValue)
                return "";

            // Converte o número para string com o número exato de casas decimais
            return valor.Value.ToString($"F{casasDecimais}", new System.Globalization.CultureInfo("pt-BR"));
        }



        #region Atributo Campo 01 - REG

        /// <summary>
        /// Método para retornar a Identificação do registro.
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "1300";



        #endregion

        #region Registros Filhos - Coleção

        /// <summary>
        /// The list is created in the constructor and exposed without a setter, so it is never null
        /// and callers add children to this same list.
        /// </summary>
        private System.Collections.Generic.List<Registro_1310> mvarRegistros_1310;
        #endregion




        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public Registro_1300()
        {
            mvarRegistros_1310 = new System.Collections.Generic.List<Registro_1310>();
        }

        #region Registros Filhos

        /// <summary>
        /// Método para retornar a coleção de registros Registro_1310 filhos.
        /// </summary>
        public System.Collections.Generic.List<Registro_1310> Registros_1310
        {
            get
            {
                return mvarRegistros_1310;
            }
        }
        #endregion

        /// <summary>
        /// Only this record's own eight columns are written; the 1310 children are not part of this
        /// line. Null account numbers and codes give empty columns through the null-conditional
        /// ToString.
        /// </summary>
        public override string ToString()
        {
            string lvarString = "";

            // Identificador do Registro
            lvarString += "|" + Identificacao_Registro + "|";


            // Data da lançamento - Formato "dd/MM/yyyy"
            lvarString += Data_Lancamento?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|";

            // Conta Contábil Débito
            lvarString += Conta_Contabil_Debito?.ToString() + "|";



            // Conta Contábil Crédito
            lvarString += Conta_Contabil_Credito?.ToString() + "|";

            // Valor do lançamento
            lvarString += FormatarDecimal(Valor_Lancamento, 2) + "|";

            // Código Histórico Contábil
            lvarString += Codigo_Historico_Contabil?.ToString() + "|";

            // Descrição Histórico Contábil
            lvarString += Descricao_Historico_Contabil + "|";

            // Usuário
            lvarString += Usuario + "|";

            // Código filial
            lvarString += Codigo_Filial?.ToString() + "|";

            return lvarString;
        }
    }


}
