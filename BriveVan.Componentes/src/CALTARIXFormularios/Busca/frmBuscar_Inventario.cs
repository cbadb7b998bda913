using System;
using System.Linq;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos.Inventario;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    /// <summary>Picks one inventory (rows inve_pkey, inve_desc, inve_star_date of sp_frmBuscar_Inventario_Carregar), read on the caller's connection, which stays open.</summary>
    public class frmBuscar_Inventario : _frmBuscar_Grid
    {
        /// <summary>The chosen inventory with only Pkey and Descricao filled; null until one is confirmed.</summary>
        public clsInventario Inventario =>
            Linhas_Selecionadas.Select(r => new clsInventario(GlobalUtil.Sessao.Sessao_Atual) { Pkey = Valor(r, "inve_pkey"), Descricao = Valor(r, "inve_desc") }).FirstOrDefault();

        public frmBuscar_Inventario(ConexaoSqlClient objConexao) : base(false)
        {
            Text = "Inventários";
            Load += (s, e) =>
            {
                try
                {
                    Stored_Procedure objSP = new Stored_Procedure("sp_frmBuscar_Inventario_Carregar");
                    objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                    CALTARIX_Carregar(objSP.Retorno_DataSet.Tables[0].DefaultView, "inve_desc", "Descrição", "inve_star_date", "Início da Contagem");
                }
                catch (Exception ex)
                {
                    GlobalUtil.Erros.Processar_Erro(ex);
                }
            };
        }
    }
}
