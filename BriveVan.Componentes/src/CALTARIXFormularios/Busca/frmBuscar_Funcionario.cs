/*
 * Lets the user pick employees from a DataTable the caller has already filled, and maps each
 * selected row's empl_pkey, empl_code and empl_desc into a clsFuncionario. The rows are bound in
 * the constructor through the table's DefaultView, so the table must be non-null when the form is
 * created.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    /// <summary>Picks one or several employees among the rows of the employee search (empl_pkey, empl_code, empl_desc).</summary>
    public class frmBuscar_Funcionario : _frmBuscar_Grid
    {
        public List<clsFuncionario> Funcionario_Selecionados =>
            Linhas_Selecionadas.Select(r => new clsFuncionario(GlobalUtil.Sessao.Sessao_Atual) { ID = Valor(r, "empl_pkey"), Codigo = Valor(r, "empl_code"), Nome = Valor(r, "empl_desc") })
                               .ToList();

        public frmBuscar_Funcionario(DataTable dtbFuncionarios, bool bMulti_Selecao) : base(bMulti_Selecao)
        {
            Text = "Funcionários";
            CALTARIX_Carregar(dtbFuncionarios.DefaultView, "empl_code", "Código", "empl_desc", "Nome");
        }
    }
}
