/*
 * Edits one quality register through the Registro_Qualidade object, which every method shares. The
 * control's Load event runs Inicializar once: it fills the lookups, gives a new register its next
 * number and then calls Mostrar. Carregar can run before or after Load, but the lookup values are
 * only placed by Mostrar once the lookups are filled. For that reason Carregar calls Mostrar only
 * after initialization, and otherwise Inicializar applies them later. A caller is expected to call
 * Validar and then Salvar, which copies every control back into the object and returns any error
 * instead of throwing.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes.Filtros;
using BriveVan.Consultas.Filtros;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraEditors;

namespace BriveVan.Qualidade.Registro_Qualidade
{
    /// <summary>
    /// Written from its caller (frmRegistro_Qualidade): a quality register (Objetos' clsRegistro_Qualidade) with its
    /// number, issue date, product, quantity, lot, net weight, origin warehouse, issuer, carrier and kind of transport,
    /// non-conformity, defect cause, plant area, problem description and flags. Carregar loads a register by its key;
    /// a new one takes the next number (Pegar_Proximo_Numero); Preencher_Origem_OP_Direto makes a production order its
    /// origin; Validar checks what the register needs; Salvar writes it and returns the error instead of throwing;
    /// Bloquear_Edicao shows it read-only.
    /// </summary>
    public class uscRegistro_Qualidade : XtraUserControl
    {
        private TextEdit textEdit_Numero = new TextEdit { Name = "textEdit_Numero", Dock = DockStyle.Top };
        private DateEdit dateEdit_Emissao = new DateEdit { Name = "dateEdit_Emissao", Dock = DockStyle.Top };
        private LabelControl labelControl_Origem = new LabelControl { Name = "labelControl_Origem", Dock = DockStyle.Top };
        private CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto = new CALTARIXFiltro_Produto_Persistencia_Single { Name = "caltarixFiltro_Produto", Dock = DockStyle.Top };
        private SpinEdit spinEdit_Quantidade = new SpinEdit { Name = "spinEdit_Quantidade", Dock = DockStyle.Top };
        private TextEdit textEdit_Lote = new TextEdit { Name = "textEdit_Lote", Dock = DockStyle.Top };
        private SpinEdit spinEdit_Peso_Liquido = new SpinEdit { Name = "spinEdit_Peso_Liquido", Dock = DockStyle.Top };
        private CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado = new CALTARIXFiltro_Almoxarifado_searchLookUpEdit { Name = "caltarixFiltro_Almoxarifado", Dock = DockStyle.Top };
        private uscFiltro_Funcionario_Persistencia_Simples uscFiltro_Emitente = new uscFiltro_Funcionario_Persistencia_Simples { Name = "uscFiltro_Emitente", Dock = DockStyle.Top };
        private CALTARIXFiltro_Transportadora_searchLookUpEdit caltarixFiltro_Transportadora = new CALTARIXFiltro_Transportadora_searchLookUpEdit { Name = "caltarixFiltro_Transportadora", Dock = DockStyle.Top };
        private TextEdit textEdit_Especie = new TextEdit { Name = "textEdit_Especie", Dock = DockStyle.Top };
        private CALTARIXFiltro_Nao_Conformidade_searchLookUpEdit caltarixFiltro_Nao_Conformidade = new CALTARIXFiltro_Nao_Conformidade_searchLookUpEdit { Name = "caltarixFiltro_Nao_Conformidade", Dock = DockStyle.Top };
        private CALTARIXFiltro_Causas_Defeito_searchLookUpEdit caltarixFiltro_Causas_Defeito = new CALTARIXFiltro_Causas_Defeito_searchLookUpEdit { Name = "caltarixFiltro_Causas_Defeito", Dock = DockStyle.Top };
        private CALTARIXFiltro_Area_Fabril_searchLookUpEdit caltarixFiltro_Area_Fabril = new CALTARIXFiltro_Area_Fabril_searchLookUpEdit { Name = "caltarixFiltro_Area_Fabril", Dock = DockStyle.Top };
        private MemoEdit memoEdit_Problema = new MemoEdit { Name = "memoEdit_Problema", Dock = DockStyle.Top, Height = 70 };
        private CheckEdit checkEdit_Requer_Prorrogacao = new CheckEdit { Name = "checkEdit_Requer_Prorrogacao", Dock = DockStyle.Top, Text = "Requer prorrogação" };
        /// <summary>
        /// Set the first time Inicializar runs. Carregar uses it to tell whether the lookups are
        /// already filled.
        /// </summary>
        private bool myInicializado = false;

        /// <summary>The register shown (a new one until Carregar or Salvar).</summary>
        public clsRegistro_Qualidade Registro_Qualidade { get; private set; } = new clsRegistro_Qualidade(Util.Sessao.Sessao_Atual);

        public uscRegistro_Qualidade()
        {
            AutoScroll = true;
            // A new register defaults to the current date and time. Carregar overwrites it with
            // the stored issue date.
            dateEdit_Emissao.DateTime = DateTime.Now;
            foreach (SpinEdit objSpin in new[] { spinEdit_Quantidade, spinEdit_Peso_Liquido })
            {
                // Both spin editors are limited to 0 through 999999999. Validar additionally
                // requires the quantity to be above 0.
                objSpin.Properties.MinValue = 0;
                objSpin.Properties.MaxValue = 999999999;
            }
            // Docked to the top, the last added stands first.
            Controls.AddRange(new Control[] {
                checkEdit_Requer_Prorrogacao,
                memoEdit_Problema, new LabelControl { Text = "Descrição do problema", Dock = DockStyle.Top },
                caltarixFiltro_Area_Fabril, new LabelControl { Text = "Área fabril", Dock = DockStyle.Top },
                caltarixFiltro_Causas_Defeito, new LabelControl { Text = "Causa do defeito", Dock = DockStyle.Top },
                caltarixFiltro_Nao_Conformidade, new LabelControl { Text = "Não conformidade", Dock = DockStyle.Top },
                textEdit_Especie, new LabelControl { Text = "Espécie (transporte)", Dock = DockStyle.Top },
                caltarixFiltro_Transportadora, new LabelControl { Text = "Transportadora", Dock = DockStyle.Top },
                uscFiltro_Emitente, new LabelControl { Text = "Emitente", Dock = DockStyle.Top },
                caltarixFiltro_Almoxarifado, new LabelControl { Text = "Almoxarifado de origem", Dock = DockStyle.Top },
                spinEdit_Peso_Liquido, new LabelControl { Text = "Peso líquido", Dock = DockStyle.Top },
                textEdit_Lote, new LabelControl { Text = "Lote", Dock = DockStyle.Top },
                spinEdit_Quantidade, new LabelControl { Text = "Quantidade", Dock = DockStyle.Top },
                caltarixFiltro_Produto, new LabelControl { Text = "Produto", Dock = DockStyle.Top },
                labelControl_Origem,
                dateEdit_Emissao, new LabelControl { Text = "Emissão", Dock = DockStyle.Top },
                textEdit_Numero, new LabelControl { Text = "Número", Dock = DockStyle.Top } });
            // Database work is deferred to Load so the control can be built without a connection.
            Load += (s, e) => Inicializar();
        }

        /// <summary>Fills the lookups and, for a new register, its next number (once).</summary>
        private void Inicializar()
        {
            // Later calls return at once. In the designer, no database access happens at all.
            if (myInicializado || DesignMode) return;
            // The flag is set before the work starts, so a failure inside is not retried on a
            // later call.
            myInicializado = true;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // All five lookups are loaded through this one connection.
                caltarixFiltro_Almoxarifado.CALTARIX_Carregar(objConexao);
                caltarixFiltro_Transportadora.CALTARIX_Carregar(objConexao);
                caltarixFiltro_Nao_Conformidade.CALTARIX_Carregar(objConexao);
                caltarixFiltro_Causas_Defeito.CALTARIX_Carregar(objConexao);
                caltarixFiltro_Area_Fabril.CALTARIX_Carregar(objConexao);
                // A number is fetched only for a register without an ID whose number field is
                // still empty. A register loaded before Load, or a number already typed in, is
                // left as it is.
                if (string.IsNullOrWhiteSpace(Registro_Qualidade.ID) && string.IsNullOrWhiteSpace(textEdit_Numero.Text))
                    textEdit_Numero.Text = clsRegistro_Qualidade.Pegar_Proximo_Numero(objConexao);
                Mostrar();
            }
            catch (Exception ex)
            {
                // Errors are reported instead of thrown, and the control stays open with whatever
                // was loaded.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Sets the origin on the current Registro_Qualidade. Calling Carregar afterwards replaces
        /// that object and drops this origin, so this must come after any Carregar. With 125, the
        /// label reads "Origem: ordem de produção 125".
        /// </summary>
        public void Preencher_Origem_OP_Direto(int iPror_ID)
        {
            // Only the order's ID is set on the origin object.
            Registro_Qualidade.Origem_Ordem_Producao = new clsOrdem_Producao(Util.Sessao.Sessao_Atual) { ID = iPror_ID };
            labelControl_Origem.Text = "Origem: ordem de produção " + iPror_ID;
        }

        public void Carregar(string sID)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                // The loaded register is bound to this connection, which is closed below. Salvar
                // later gives it a new connection.
                Registro_Qualidade = new clsRegistro_Qualidade(Util.Sessao.Sessao_Atual, objConexao) { ID = sID };
                Registro_Qualidade.Carregar();
                textEdit_Numero.Text = Registro_Qualidade.Numero;
                dateEdit_Emissao.DateTime = Registro_Qualidade.Emissao;
                caltarixFiltro_Produto.CALTARIX_Produto = Registro_Qualidade.Produto;
                // A Quantidade of decimal.MinValue is shown as 0, which keeps the value inside the
                // spin editor's range.
                spinEdit_Quantidade.Value = Registro_Qualidade.Quantidade == decimal.MinValue ? 0 : Registro_Qualidade.Quantidade;
                textEdit_Lote.Text = Registro_Qualidade.Lote_Numero;
                spinEdit_Peso_Liquido.Value = Registro_Qualidade.Peso_Liquido;
                uscFiltro_Emitente.Funcionario = Registro_Qualidade.Emitente;
                textEdit_Especie.Text = Registro_Qualidade.Transporte_Especie;
                memoEdit_Problema.Text = Registro_Qualidade.Descricao_Problema;
                checkEdit_Requer_Prorrogacao.Checked = Registro_Qualidade.Requer_Prorrogacao;
                // The origin label is only written when the stored origin order ID is above 0.
                if (Registro_Qualidade.Origem_Ordem_Producao_ID > 0) labelControl_Origem.Text = "Origem: ordem de produção " + Registro_Qualidade.Origem_Ordem_Producao_ID;
                // Before Load, the lookups are still empty, so Inicializar's own call to Mostrar
                // places these values later.
                if (myInicializado) Mostrar();
            }
            finally
            {
                // Exceptions from loading reach the caller after the connection is closed.
                objConexao.Fechar();
            }
        }

        /// <summary>Positions the lookups (filled on load) on the loaded register's values.</summary>
        private void Mostrar()
        {
            // A register without an ID leaves the lookups at their current selection.
            if (string.IsNullOrWhiteSpace(Registro_Qualidade.ID)) return;
            caltarixFiltro_Almoxarifado.Almoxarifado = Registro_Qualidade.Almoxarifado_Origem;
            caltarixFiltro_Transportadora.Transportadora = Registro_Qualidade.Transportadora;
            caltarixFiltro_Nao_Conformidade.Nao_Conformidade = Registro_Qualidade.Nao_Conformidade;
            caltarixFiltro_Causas_Defeito.Causas_Defeito = Registro_Qualidade.Causas_Defeito;
            caltarixFiltro_Area_Fabril.CALTARIX_Area_Fabril = Registro_Qualidade.Area_Fabril;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which is shown as a warning before
        /// returning false. Only the number, the product and a quantity above 0 are required.
        /// </summary>
        public bool Validar()
        {
            if (string.IsNullOrWhiteSpace(textEdit_Numero.Text))
            {
                Util.Mensagem.Exibir_Aviso("Informe o número do registro.");
                return false;
            }
            if (caltarixFiltro_Produto.CALTARIX_Produto == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe o produto.");
                return false;
            }
            if (spinEdit_Quantidade.Value <= 0)
            {
                Util.Mensagem.Exibir_Aviso("Informe a quantidade.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null on success or the caught exception on failure. The caller must report it,
        /// because nothing is shown here.
        /// </summary>
        public Exception Salvar()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // This is the same instance as Registro_Qualidade, so after the call the property
                // holds the saved values.
                clsRegistro_Qualidade objRegistro = Registro_Qualidade;
                objRegistro.Conexao = objConexao;
                objRegistro.Numero = textEdit_Numero.Text.Trim();
                objRegistro.Emissao = dateEdit_Emissao.DateTime;
                objRegistro.Produto = caltarixFiltro_Produto.CALTARIX_Produto;
                objRegistro.Quantidade = spinEdit_Quantidade.Value;
                objRegistro.Lote_Numero = textEdit_Lote.Text.Trim();
                objRegistro.Peso_Liquido = spinEdit_Peso_Liquido.Value;
                objRegistro.Almoxarifado_Origem = caltarixFiltro_Almoxarifado.Almoxarifado;
                objRegistro.Emitente = uscFiltro_Emitente.Funcionario;
                objRegistro.Transportadora = caltarixFiltro_Transportadora.Transportadora;
                objRegistro.Transporte_Especie = textEdit_Especie.Text.Trim();
                objRegistro.Nao_Conformidade = caltarixFiltro_Nao_Conformidade.Nao_Conformidade;
                objRegistro.Causas_Defeito = caltarixFiltro_Causas_Defeito.Causas_Defeito;
                objRegistro.Area_Fabril = caltarixFiltro_Area_Fabril.CALTARIX_Area_Fabril;
                objRegistro.Descricao_Problema = memoEdit_Problema.Text;
                objRegistro.Requer_Prorrogacao = checkEdit_Requer_Prorrogacao.Checked;
                objRegistro.Salvar();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }

        public void Bloquear_Edicao()
        {
            // Only direct children are visited. Every editor is disabled and every label is
            // skipped.
            foreach (Control objControle in Controls) if (!(objControle is LabelControl)) objControle.Enabled = false;
        }
    }
}
