using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Edicao_Planilha {
    /// <summary>
    /// Uma linha da planilha, no formato em que ela SAI do banco.
    /// </summary>
    public class Edicao_Planilha_Linha {
        /// <summary>
        /// De onde a linha veio.
        /// </summary>
        public object Origem {
            get; set;
        }

        /// <summary>
        /// Identificador da linha vindo do banco.
        /// </summary>
        public string Chave {
            get; set;
        } = string.Empty;

        /// <summary>
        /// Rotulo da linha na planilha, quando o sistema tem um.
        /// </summary>
        public string Rotulo {
            get; set;
        } = string.Empty;

        /// <summary>
        /// Valores das colunas vindas do banco, indexados pelo campo.
        /// </summary>
        public Dictionary<string, object> Valores {
            // Keys are case-sensitive, so "Nome" and "nome" are different fields.
            get;
        } = new Dictionary<string, object>(StringComparer.Ordinal);

        public Edicao_Planilha_Linha() {
        }

        /// <summary>
        /// Arguments are stored as given. A null sChave replaces the empty default.
        /// </summary>
        public Edicao_Planilha_Linha(string sChave, string sRotulo, object origem) {
            Chave = sChave;
            Rotulo = sRotulo;
            Origem = origem;
        }

        /// <summary>
        /// Valor do campo, antes de qualquer edicao.
        /// </summary>
        public object Valor(string sCampo) {
            // A missing field and a stored null both return null.
            if (sCampo != null && Valores.TryGetValue(sCampo, out object valor)) {
                return valor;
            }
            return null;
        }

        /// <summary>
        /// Rotulo se tem um, chave se nao.
        /// </summary>
        public string Nome_Exibicao => string.IsNullOrWhiteSpace(Rotulo) ? Chave : Rotulo;
        /// <summary>
        /// A blank or whitespace-only Rotulo falls back to Chave.
        /// </summary>
        public override string ToString() => Nome_Exibicao;
    }
}
