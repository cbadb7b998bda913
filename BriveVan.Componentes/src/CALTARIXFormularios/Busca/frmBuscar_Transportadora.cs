/*
 * Lets the user pick carriers from the Carrier table and turns each selected row into a
 * clsTransportadora with its key, code, trade name and legal name. The SQL is built inside the
 * Load handler, so Complemento_WHERE takes effect only if it is set before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    /// <summary>Picks one or several carriers (table Carrier); Complemento_WHERE, when set, narrows the list.</summary>
    public class frmBuscar_Transportadora : _frmBuscar_Grid
    {
        public string Complemento_WHERE { get; set; } = string.Empty;

        public List<clsTransportadora> Transportadoras_Localizados =>
            Linhas_Selecionadas.Select(r => new clsTransportadora(GlobalUtil.Sessao.Sessao_Atual) { ID = Valor(r, "carr_pkey"), Codigo = Valor(r, "carr_code"), Fantasia = Valor(r, "carr_alia"), Razao_Social = Valor(r, "carr_desc") }).ToList();

        public frmBuscar_Transportadora(bool bMulti_Selecao) : base(bMulti_Selecao)
        {
            Text = "Transportadoras";
            // A blank Complemento_WHERE adds no WHERE clause, and the list is always sorted by
            // carr_alia.
            Load += (s, e) => CALTARIX_Carregar("SELECT carr_pkey, carr_code, carr_alia, carr_desc FROM Carrier"
                                                + (String.IsNullOrWhiteSpace(Complemento_WHERE) ? "" : " WHERE " + Complemento_WHERE) + " ORDER BY carr_alia",
                                                null, "carr_code", "Código", "carr_alia", "Fantasia", "carr_desc", "Razão Social");
        }
    }
}
