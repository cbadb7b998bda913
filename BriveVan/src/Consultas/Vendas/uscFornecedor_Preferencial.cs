// Written from their caller: frmConsultas names these sales panels in its tree and its click and refresh chains (the texts of
// frmConsultas.2.cs name what each shows); no part holds them. Each loads its own procedure (uscConsulta_Apuracoes) for the
// branch and period, the seller panels also for the seller; Total_Custo shows only where the node asks for cost.
using System;
using System.Data;
using CALTARIX;
using BriveVan.Consultas.Filtros;
using static BriveVan.Util;

namespace BriveVan.Consultas.Vendas
{
    /// <summary>R10.1 - Vendas Por Forn. Preferencial; under R10.2 with its cost.</summary>
    public class uscFornecedor_Preferencial_Sint : uscConsulta_Apuracoes
    {
        protected readonly uscFiltro_Filial_searchLookUpEdit objFiltro_Filial = new uscFiltro_Filial_searchLookUpEdit();

        public uscFornecedor_Preferencial_Sint()
        {
            objFiltro_Filial.Permitir_Opcao_Todos = true;
            Adicionar_Filtro("Filial:", objFiltro_Filial, 300);
        }

        protected virtual bool Exibir_Custo
        {
            get { return ID_Consulta == "R10.2"; }
        }

        protected override void Iniciar()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            Carregar_Filtros(objConexao);
            objConexao.Fechar();
        }

        protected virtual void Carregar_Filtros(ConexaoSqlClient objConexao)
        {
            objFiltro_Filial.Carregar(objConexao);
        }

        protected override void Adicionar_Parametros(Stored_Procedure objSP)
        {
            objSP.Adicionar_Parametro("@Filial", SqlDbType.Char, Valor(objFiltro_Filial.Filial?.ID), false);
        }

        protected override void Apos_Atualizar()
        {
            if (gridView_Consulta.Columns["Total_Custo"] != null)
            {
                gridView_Consulta.Columns["Total_Custo"].Visible = Exibir_Custo;
                gridView_Consulta.Columns["Total_Custo"].OptionsColumn.ShowInCustomizationForm = Exibir_Custo;
            }
        }
    }

    /// <summary>Vendas Por Forn. Preferencial (Custo).</summary>
    public class uscFornecedor_Preferencial_Anal : uscFornecedor_Preferencial_Sint
    {
        protected override bool Exibir_Custo
        {
            get { return true; }
        }
    }

    /// <summary>Vendas Por Vendedor x Forn. Preferencial.</summary>
    public class uscVendedor_Referencia_Fornecedor : uscFornecedor_Preferencial_Sint
    {
        protected readonly uscFiltro_Vendedor objFiltro_Vendedor = new uscFiltro_Vendedor();

        public uscVendedor_Referencia_Fornecedor()
        {
            objFiltro_Vendedor.Permitir_Opcao_Todos = true;
            Adicionar_Filtro("Vendedor:", objFiltro_Vendedor, 250);
        }

        protected override bool Exibir_Custo
        {
            get { return false; }
        }

        protected override void Carregar_Filtros(ConexaoSqlClient objConexao)
        {
            base.Carregar_Filtros(objConexao);
            objFiltro_Vendedor.Carregar(objConexao);
        }

        protected override void Adicionar_Parametros(Stored_Procedure objSP)
        {
            base.Adicionar_Parametros(objSP);
            objSP.Adicionar_Parametro("@Vendedor", SqlDbType.Char, Valor(objFiltro_Vendedor.Vendedor?.ID), false);
        }
    }

    /// <summary>Vendas Por Vendedor x Forn. Preferencial (Custo).</summary>
    public class uscFornecedor_Preferencial_Anal_Vend : uscVendedor_Referencia_Fornecedor
    {
        protected override bool Exibir_Custo
        {
            get { return true; }
        }
    }
}
