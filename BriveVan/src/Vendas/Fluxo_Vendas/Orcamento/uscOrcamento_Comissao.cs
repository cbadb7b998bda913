/*
 * Shows a quote's four seller slots with their commission rates, plus two extra numeric fields, as
 * a display panel. The constructor builds the layout, then fills each seller lookup with active
 * sellers over one shared SQL connection. It then formats the numeric editors, reveals the hidden
 * extra group for one customization ID only, and calls the locking extensions. Carregar copies the
 * quote header's values into the controls and returns any exception rather than throwing it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors.Controls;
using BriveVan.Objetos;
using BriveVan.Negocios.Vendas.Orcamento;
using BriveVan.Componentes.Filtros;
using static BriveVan.Util;

namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento
{
    public partial class uscOrcamento_Comissao : XtraUserControl
    {
        public uscOrcamento_Comissao()
        {
            this.InitializeComponent();
            this.Inicializar_Componentes();
        }

        /// <summary>
        /// Vendedores and Aliquotas list their controls in the same 1–4 order, so index i in both
        /// arrays belongs to the same seller row.
        /// </summary>
        private CALTARIXFiltro_Vendedor_searchLookUpEdit[] Vendedores()
        {
            return new CALTARIXFiltro_Vendedor_searchLookUpEdit[] { this.caltarixFiltro_Vendedor_1, this.caltarixFiltro_Vendedor_2, this.caltarixFiltro_Vendedor_3, this.caltarixFiltro_Vendedor_4 };
        }
        private TextEdit[] Aliquotas()
        {
            return new TextEdit[] { this.textEdit_Comissao_V1, this.textEdit_Comissao_V2, this.textEdit_Comissao_V3, this.textEdit_Comissao_V4 };
        }

        private void Inicializar_Componentes()
        {
            // Declared outside the try so the finally can close it; if the constructor throws, it
            // stays null and closing is skipped.
            ConexaoSqlClient conexao = null;
            try
            {
                conexao = new ConexaoSqlClient(Logon.String_Conexao);
                foreach (CALTARIXFiltro_Vendedor_searchLookUpEdit lookup in this.Vendedores())
                {
                    lookup.CALTARIX_Permitir_Opcao_Todos = false;
                    lookup.CALTARIX_Carregar(conexao, CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Apenas_Ativos);
                }
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // A failed lookup load is reported in the catch, and the formatting below still
                // runs because it follows this block.
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open) conexao.Fechar();
            }

            foreach (TextEdit text in this.Aliquotas())
            {
                text.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            }

            // The designer sets this group to Never; other customizations keep it hidden and leave
            // its two fields unformatted.
            if (Logon.Empresa.ID_Customizacao == "NORNEVO")
            {
                this.layoutControlGroup_Adicionais.Visibility = LayoutVisibility.Always;
                this.textEdit_DPV.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
                this.textEdit_Desconto_Extra.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            }

            this.CALTARIX_Bloquear_Controles_TextEdit(true);
            this.CALTARIX_Bloquear_Controles_SearchLookUpEdit(true);
            this.CALTARIX_Bloquear_Controles_SimpleButton(true);
        }

        /// <summary>
        /// Returns null on success. On failure, controls already assigned keep their new values, so
        /// a partly filled panel is possible.
        /// </summary>
        public Exception Carregar(BriveVan.Negocios.Vendas.Orcamento.Orcamento orcamento)
        {
            Exception tratar_erro = null;

            try
            {
                var orc = orcamento.Cabecalho.Orcamento;

                this.caltarixFiltro_Vendedor_1.CALTARIX_Vendedor = orc.Vendedor_1;
                this.caltarixFiltro_Vendedor_2.CALTARIX_Vendedor = orc.Vendedor_2;
                this.caltarixFiltro_Vendedor_3.CALTARIX_Vendedor = orc.Vendedor_3;
                this.caltarixFiltro_Vendedor_4.CALTARIX_Vendedor = orc.Vendedor_4;

                this.textEdit_Comissao_V1.EditValue = orc.Comissao_Aliquota_V1;
                this.textEdit_Comissao_V2.EditValue = orc.Comissao_Aliquota_V2;
                this.textEdit_Comissao_V3.EditValue = orc.Comissao_Aliquota_V3;
                this.textEdit_Comissao_V4.EditValue = orc.Comissao_Aliquota_V4;

                // GetValueOrDefault turns a missing value into zero, so the field shows 0.00
                // rather than staying blank.
                this.textEdit_DPV.EditValue = orc.Campo_Livre_Numerico_01.GetValueOrDefault();
                this.textEdit_Desconto_Extra.EditValue = orc.Campo_Livre_Numerico_02.GetValueOrDefault();
            }
            catch (Exception ex)
            {
                tratar_erro = ex;
            }

            return tratar_erro;
        }
    }
}
