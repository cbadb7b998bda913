/*
 * Customer picker built on the shared grid search form. On Load it queries the Customer table, and
 * it turns the chosen rows into customer objects that hold only an ID and a code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    /// <summary>Picks one or several customers (table Customer); Complemento_WHERE, when set, narrows the list.</summary>
    public class frmBuscar_Cliente : _frmBuscar_Grid
    {
        public string Complemento_WHERE { get; set; } = string.Empty;

        /// <summary>
        /// Rebuilt from the current selection on every read; only cust_pkey and cust_code are
        /// copied, and all other customer fields stay unset.
        /// </summary>
        public List<clsCliente> Clientes_Localizados =>
            Linhas_Selecionadas.Select(r => new clsCliente(GlobalUtil.Sessao.Sessao_Atual) { ID = Valor(r, "cust_pkey"), Codigo = Valor(r, "cust_code") }).ToList();

        public frmBuscar_Cliente(bool bMulti_Selecao) : base(bMulti_Selecao)
        {
            Text = "Clientes";
            // The query is built when the form loads, so Complemento_WHERE must be set before the
            // form is shown. A blank or whitespace value adds no WHERE clause, and rows are always
            // ordered by cust_alia.
            Load += (s, e) => CALTARIX_Carregar("SELECT cust_pkey, cust_code, cust_alia, cust_desc FROM Customer"
                                                + (String.IsNullOrWhiteSpace(Complemento_WHERE) ? "" : " WHERE " + Complemento_WHERE) + " ORDER BY cust_alia",
                                                null, "cust_code", "Código", "cust_alia", "Fantasia", "cust_desc", "Razão Social");
        }
    }
}
