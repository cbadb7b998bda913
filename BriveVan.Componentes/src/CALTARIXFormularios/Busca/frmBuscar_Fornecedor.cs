/*
 * Lets the user pick suppliers from the Distributor table and turns each selected row into a
 * clsFornecedor built from its dist_pkey and dist_code. The query is assembled inside the Load
 * handler, so Complemento_WHERE must be set before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    /// <summary>Picks one or several suppliers (table Distributor); Complemento_WHERE, when set, narrows the list.</summary>
    public class frmBuscar_Fornecedor : _frmBuscar_Grid
    {
        public string Complemento_WHERE { get; set; } = string.Empty;

        public List<clsFornecedor> Fornecedores_Localizados =>
            Linhas_Selecionadas.Select(r => new clsFornecedor(GlobalUtil.Sessao.Sessao_Atual) { ID = Valor(r, "dist_pkey"), Codigo = Valor(r, "dist_code") }).ToList();

        public frmBuscar_Fornecedor(bool bMulti_Selecao) : base(bMulti_Selecao)
        {
            Text = "Fornecedores";
            // A blank or whitespace Complemento_WHERE leaves out the WHERE clause entirely, and
            // rows are always ordered by dist_alia.
            Load += (s, e) => CALTARIX_Carregar("SELECT dist_pkey, dist_code, dist_alia, dist_desc FROM Distributor"
                                                + (String.IsNullOrWhiteSpace(Complemento_WHERE) ? "" : " WHERE " + Complemento_WHERE) + " ORDER BY dist_alia",
                                                null, "dist_code", "Código", "dist_alia", "Fantasia", "dist_desc", "Razão Social");
        }
    }
}
