/*
 * Moves a service order header between the general-data editors of this user control and the
 * Ordem_Servico object, in both directions. _Carregar copies a loaded header into the editors,
 * locks the number and branch, and ends by running the validator; Salvar reads the same editors
 * back into myOrdem_Servico.Cabecalho.Ordem_Servico and returns null when it finishes. Both
 * directions use DateTime.MinValue for an empty date and the client ID "01000000" when no client
 * is chosen, so a change on one side must be matched on the other. _Ajustar_Produto switches the
 * product area between a registered product and a free-text third-party description, and
 * _Carregar_Dados_Cliente refills the client fields from a full database load of a given client.
 * Validar runs the shared validator and hands it to the caller's restriction list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Servicos;
using BriveVan.Componentes;
using BriveVan._Util.Seguranca;
using BriveVan.Negocios.Servicos.Ordem_Servico;
using BriveVan.Negocios.Financeiro;
using BriveVan._Util;
using CALTARIX.Winforms;
using CALTARIX.Extensions;

namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    public partial class uscOrdem_Servico_Geral : XtraUserControl, INotifyPropertyChanged
    {

        #region "Métodos"

        /// <summary>
        /// Fills every editor from the header's Ordem_Servico, then runs validation so the
        /// validator state matches the loaded values and not whatever the editors held before.
        /// </summary>
        private void _Carregar(Ordem_Servico_Cabecalho cabecalho)
        {

            // The number is shown but made read-only, so Salvar writes back the same number that
            // was loaded.
            this.textEdit_Codigo.Text = cabecalho.Ordem_Servico.Numero;

            this.textEdit_Codigo.ReadOnly = true;

            // The branch is locked after loading; Salvar only copies it back to the order when the
            // order ID is still int.MinValue.
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial = cabecalho.Ordem_Servico.Filial;
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;

            this.dateEdit_Abertura.DateTime = cabecalho.Ordem_Servico.Data_Hora_Abertura;

            // DateTime.MinValue marks an empty date; it becomes a null EditValue here, and Salvar
            // turns a null EditValue back into DateTime.MinValue.
            if (cabecalho.Ordem_Servico.Data_Encerramento != DateTime.MinValue)
                this.dateEdit_Encerramento.DateTime = cabecalho.Ordem_Servico.Data_Encerramento;
            else
                this.dateEdit_Encerramento.EditValue = null;

            if (cabecalho.Ordem_Servico.Data_Previsao_Atendimento != DateTime.MinValue)
                this.dateEdit_Previsao_Atendimento.DateTime = cabecalho.Ordem_Servico.Data_Previsao_Atendimento;
            else
                this.dateEdit_Previsao_Atendimento.EditValue = null;

            // Type and status are positioned by their stored ID as the item key, passing -1 as the
            // second argument.
            comboBoxEdit_Tipo.CALTARIX_Posicionar_Item(cabecalho.Ordem_Servico.Ordem_Servico_Tipo_ID, -1);
            comboBoxEdit_Status.CALTARIX_Posicionar_Item(cabecalho.Ordem_Servico.Ordem_Servico_Status_ID, -1);

            this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = cabecalho.Ordem_Servico.Cliente;
            // The client picker stays enabled only when the loaded client has ID "01000000", the
            // same ID Salvar stores when no client is picked; any other client locks the picker.
            if (this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID != "01000000")
                this.caltarixFiltro_Cliente_Persistencia_Single.Enabled = false;

            // The name, address and contact fields come from the copies stored on the order, not
            // from the client record, so they show what was saved with the order.
            this.textEdit_Razao_Social.Text = cabecalho.Ordem_Servico.Cliente_Razao_Social;
            this.textEdit_Fantasia.Text = cabecalho.Ordem_Servico.Cliente_Fantasia;
            this.textEdit_Endereco_Logradouro.Text = cabecalho.Ordem_Servico.Endereco_Logradouro;
            this.textEdit_Endereco_Numero.Text = cabecalho.Ordem_Servico.Endereco_Numero;
            this.textEdit_Endereco_Complemento.Text = cabecalho.Ordem_Servico.Endereco_Complemento;
            this.textEdit_Endereco_CEP.Text = cabecalho.Ordem_Servico.Endereco_CEP;
            this.textEdit_Endereco_Bairro.Text = cabecalho.Ordem_Servico.Endereco_Bairro;
            this.textEdit_Endereco_Cidade.Text = cabecalho.Ordem_Servico.Endereco_Cidade;
            this.comboBoxEdit_UF.CALTARIX_Posicionar_Item(cabecalho.Ordem_Servico.Endereco_UF, -1);
            this.textEdit_Endereco_Pais.Text = cabecalho.Ordem_Servico.Endereco_Pais;

            // The mask is cleared before the raw document text is assigned; the mask picked below
            // is then applied to that text.
            this.textEdit_Docu_01.CALTARIX_Limpar_Mascara();
            this.textEdit_Docu_01.Text = cabecalho.Ordem_Servico.Cliente_CPF_CNPJ;

            // When the UF is "EX" no mask is applied and the field label becomes "DOC:"; otherwise
            // the client's person type chooses between the CNPJ and CPF masks.
            if (cabecalho.Ordem_Servico.Endereco_UF == "EX")
            {
                this.layoutControlItem_Docu_01.Text = "DOC:";
            }
            else
            {
                if (cabecalho.Ordem_Servico.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                    this.textEdit_Docu_01.CALTARIX_Mascarar_CNPJ();
                else
                    this.textEdit_Docu_01.CALTARIX_Mascarar_CPF();
            }

            this.textEdit_Email.Text = cabecalho.Ordem_Servico.Cliente_Email;
            this.textEdit_Telefone.Text = cabecalho.Ordem_Servico.Cliente_Telefone;
            this.textEdit_Celular.Text = cabecalho.Ordem_Servico.Cliente_Celular;
            this.textEdit_Solicitante.Text = cabecalho.Ordem_Servico.Solicitante;
            this.comboBoxEdit_Contato.Text = cabecalho.Ordem_Servico.Contato;
            this.textEdit_Pedido_Cliente.Text = cabecalho.Ordem_Servico.Pedido_Cliente;
            this.textEdit_Ponto_Referencia.Text = cabecalho.Ordem_Servico.Ponto_Referencia;

            // A non-null product means a registered product and selects "PROPRIO"; a null product
            // selects "TERCEIROS" and shows the stored free-text description instead.
            if (cabecalho.Ordem_Servico.Produto != null)
            {
                this.radioGroup_Produto.EditValue = "PROPRIO";
                this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = cabecalho.Ordem_Servico.Produto;
            }
            else
            {
                this.radioGroup_Produto.EditValue = "TERCEIROS";
                this.textEdit_Produto_Descricao.Text = cabecalho.Ordem_Servico.Produto_Terceiros_Descricao;
            }

            // Called after the radio value is set, because _Ajustar_Produto reads that value to
            // decide which product editor to show and which to clear.
            this._Ajustar_Produto();

            // The quantity is shown as text and parsed back by CALTARIX_ToDecimal in Salvar.
            this.textEdit_Quantidade.Text = cabecalho.Ordem_Servico.Produto_Quantidade.ToString();
            this.textEdit_Numero_Serie.Text = cabecalho.Ordem_Servico.Produto_Serie;
            this.textEdit_Lote.Text = cabecalho.Ordem_Servico.Produto_Lote;
            this.textEdit_Ref_Forn.Text = cabecalho.Ordem_Servico.Produto_Ref_Fornecedor;
            this.checkEdit_Garantia.Checked = cabecalho.Ordem_Servico.Produto_Em_Garantia;

            if (cabecalho.Ordem_Servico.Produto_Data_Retirada != DateTime.MinValue)
                this.dateEdit_Data_Retirada.EditValue = cabecalho.Ordem_Servico.Produto_Data_Retirada;
            else
                this.dateEdit_Data_Retirada.EditValue = null;

            // Each lookup receives its related object only when the matching ID is not blank; a
            // blank ID sets the lookup to null so nothing from an earlier load stays selected.
            if (!cabecalho.Ordem_Servico.Funcionario_Emitente_ID.IsNullOrWhiteSpace())
                this.caltarixFiltro_Funcionario_searchLookUpEdit_Emitido.Funcionario = cabecalho.Ordem_Servico.Funcionario_Emitente;
            else
                this.caltarixFiltro_Funcionario_searchLookUpEdit_Emitido.Funcionario = null;

            if (!cabecalho.Ordem_Servico.Funcionario_Responsavel_ID.IsNullOrWhiteSpace())
                this.caltarixFiltro_Funcionario_searchLookUpEdit_Responsavel.Funcionario = cabecalho.Ordem_Servico.Funcionario_Responsavel;
            else
                this.caltarixFiltro_Funcionario_searchLookUpEdit_Responsavel.Funcionario = null;

            if (!cabecalho.Ordem_Servico.Vendedor_ID.IsNullOrWhiteSpace())
                this.caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Vendedor = cabecalho.Ordem_Servico.Vendedor;
            else
                this.caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Vendedor = null;

            if (!cabecalho.Ordem_Servico.Condicao_Pagamento_ID.IsNullOrWhiteSpace())
                this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Pagamento = cabecalho.Ordem_Servico.Condicao_Pagamento;
            else
                this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Pagamento = null;

            // The freight type enum is cast to its integer and turned into a string to match the
            // combo key; for a value of 2 the key is "2", and Salvar reverses this with
            // Convert.ToInt16.
            this.comboBoxEdit_Tipo_Frete.CALTARIX_Posicionar_Item(((int)cabecalho.Ordem_Servico.Tipo_Frete).ToString(), -1);

            // Runs after all editors are filled, including the product visibility changes that may
            // add or remove the product control from validation.
            this.caltarixValidacao.CALTARIX_Executar_Validacao();
            
        }

        /// <summary>
        /// Loads the full client by ID over a new connection and overwrites the name, address,
        /// document and contact editors with its data; a null client leaves every field unchanged.
        /// </summary>
        private void _Carregar_Dados_Cliente(clsCliente objCliente)
        {

            if (objCliente != null)
            {

                // Only the ID is copied from the given client; Carregar then fills the rest of the
                // client from the database using the current session.
                CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsCliente objClienteCompleto = new clsCliente(Util.Sessao.Sessao_Atual, myConexao);

                objClienteCompleto.ID = objCliente.ID;

                objClienteCompleto.Carregar();

                this.textEdit_Razao_Social.Text = objClienteCompleto.Razao_Social;
                this.textEdit_Fantasia.Text = objClienteCompleto.Fantasia;
                // Address fields come from the client's commercial address, and the country comes
                // from the city's country name.
                this.textEdit_Endereco_Logradouro.Text = objClienteCompleto.Endereco_Comercial.Logradouro;
                this.textEdit_Endereco_Numero.Text = objClienteCompleto.Endereco_Comercial.Numero;
                this.textEdit_Endereco_Complemento.Text = objClienteCompleto.Endereco_Comercial.Complemento;
                this.textEdit_Endereco_CEP.Text = objClienteCompleto.Endereco_Comercial.CEP;
                this.textEdit_Endereco_Bairro.Text = objClienteCompleto.Endereco_Comercial.Bairro;
                this.textEdit_Endereco_Cidade.Text = objClienteCompleto.Endereco_Comercial.Cidade_Nome;
                this.comboBoxEdit_UF.CALTARIX_Posicionar_Item(objClienteCompleto.Endereco_Comercial.UF, -1);
                this.textEdit_Endereco_Pais.Text = objClienteCompleto.Endereco_Comercial.Cidade.Pais.Nome;

                this.textEdit_Docu_01.CALTARIX_Limpar_Mascara();
                // CPF and CNPJ are joined into one string after the old mask is cleared, and a
                // mask is applied only when the UF is not "EX".
                this.textEdit_Docu_01.Text = objClienteCompleto.CPF + objClienteCompleto.CNPJ;
                if (objClienteCompleto.Endereco_Comercial.UF == "EX")
                {
                    this.layoutControlItem_Docu_01.Text = "DOC:";
                }
                else
                {

                    if (objClienteCompleto.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                        this.textEdit_Docu_01.CALTARIX_Mascarar_CNPJ();
                    else
                        this.textEdit_Docu_01.CALTARIX_Mascarar_CPF();
                }

                // Email, phone and mobile come from the commercial email, the first phone and the
                // mobile number of the full client.
                this.textEdit_Email.Text = objClienteCompleto.Email_Comercial;
                this.textEdit_Telefone.Text = objClienteCompleto.Telefone_01;
                this.textEdit_Celular.Text = objClienteCompleto.Celular;

            }

        }

        /// <summary>
        /// Shows the editor that matches the radio value and clears the other one; each branch uses
        /// the same test as Salvar, so the radio group must hold one of these two values.
        /// </summary>
        private void _Ajustar_Produto()
        {

            // For a registered product the third-party description is emptied, so an old
            // description cannot be saved with a registered product.
            if (this.radioGroup_Produto.EditValue.ToString() == "PROPRIO")
            {
                this.layoutControlItem_Produto_Terceiros.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.layoutControlItem_Produto_Proprio.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.textEdit_Produto_Descricao.Text = string.Empty;

                // Only under this customization ID does the product picker become a required
                // control for the validator; other customizations leave validation unchanged.
                if (Util.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
                {
                    caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single, "Produto");
                }
            }

            // For a third-party product the product picker is cleared, and under the same
            // customization its control is removed from validation so an empty picker does not
            // block saving.
            if (this.radioGroup_Produto.EditValue.ToString() == "TERCEIROS")
            {
                this.layoutControlItem_Produto_Terceiros.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.layoutControlItem_Produto_Proprio.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.caltarixFiltro_Produto_Persistencia_Single.Limpar();

                if (Util.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
                {
                    caltarixValidacao.CALTARIX_Remover_Controle(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single);
                }
            }

        }

        #endregion

        #region "Interface 'IFormulario'"

        /// <summary>
        /// Copies every editor back into myOrdem_Servico.Cabecalho.Ordem_Servico and returns null
        /// when done; any exception raised while reading the editors is rethrown to the caller.
        /// </summary>
        public Exception Salvar()
        {

            try
            {

                myOrdem_Servico.Cabecalho.Ordem_Servico.Numero = this.textEdit_Codigo.Text;

                // int.MinValue as the ID marks an order not yet stored, and only then is the
                // branch taken from the picker, matching the picker being locked for loaded
                // orders.
                if (myOrdem_Servico.Cabecalho.Ordem_Servico.ID == int.MinValue)
                {
                    myOrdem_Servico.Cabecalho.Ordem_Servico.Filial = this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial;
                }

                myOrdem_Servico.Cabecalho.Ordem_Servico.Data_Hora_Abertura = this.dateEdit_Abertura.DateTime;

                // A null EditValue stores DateTime.MinValue, the same marker _Carregar turns back
                // into an empty editor.
                if (this.dateEdit_Encerramento.EditValue != null)
                    myOrdem_Servico.Cabecalho.Ordem_Servico.Data_Encerramento = this.dateEdit_Encerramento.DateTime;
                else
                    myOrdem_Servico.Cabecalho.Ordem_Servico.Data_Encerramento = DateTime.MinValue;

                if (this.dateEdit_Previsao_Atendimento.EditValue != null)
                    myOrdem_Servico.Cabecalho.Ordem_Servico.Data_Previsao_Atendimento = this.dateEdit_Previsao_Atendimento.DateTime;
                else
                    myOrdem_Servico.Cabecalho.Ordem_Servico.Data_Previsao_Atendimento = DateTime.MinValue;

                // Type and status are stored as new objects that hold only the key of the selected
                // combo item as their ID.
                myOrdem_Servico.Cabecalho.Ordem_Servico.Ordem_Servico_Tipo = new clsOrdem_Servico_Tipo(Util.Sessao.Sessao_Atual) { ID = comboBoxEdit_Tipo.CALTARIX_Pegar_Item().Chave };
                myOrdem_Servico.Cabecalho.Ordem_Servico.Ordem_Servico_Status = new clsOrdem_Servico_Status(Util.Sessao.Sessao_Atual) { ID = comboBoxEdit_Status.CALTARIX_Pegar_Item().Chave };

                // With no client picked, a client holding only the ID "01000000" is stored, which
                // is the ID _Carregar checks to keep the picker enabled.
                if (this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente != null)
                    myOrdem_Servico.Cabecalho.Ordem_Servico.Cliente = this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente;
                else
                    myOrdem_Servico.Cabecalho.Ordem_Servico.Cliente = new clsCliente() { ID = "01000000" };
                myOrdem_Servico.Cabecalho.Ordem_Servico.Cliente_Razao_Social = this.textEdit_Razao_Social.Text;
                myOrdem_Servico.Cabecalho.Ordem_Servico.Cliente_Fantasia = this.textEdit_Fantasia.Text;
                myOrdem_Servico.Cabecalho.Ordem_Servico.Endereco_Logradouro = this.textEdit_Endereco_Logradouro.Text;
                myOrdem_Servico.Cabecalho.Ordem_Servico.Endereco_Numero = this.textEdit_Endereco_Numero.Text;
                myOrdem_Servico.Cabecalho.Ordem_Servico.Endereco_Complemento = this.textEdit_Endereco_Complemento.Text;
                myOrdem_Servico.Cabecalho.Ordem_Servico.Endereco_CEP = this.textEdit_Endereco_CEP.Text;
                myOrdem_Servico.Cabecalho.Ordem_Servico.Endereco_Bairro = this.textEdit_Endereco_Bairro.Text;
                myOrdem_Servico.Cabecalho.Ordem_Servico.Endereco_Cidade = this.textEdit_Endereco_Cidade.Text;
                // With no UF selected, an empty string is stored instead of calling
                // CALTARIX_Pegar_Item on an empty selection.
                if (comboBoxEdit_UF.SelectedIndex != -1)
                    myOrdem_Servico.Cabecalho.Ordem_Servico.Endereco_UF = this.comboBoxEdit_UF.CALTARIX_Pegar_Item().Chave;
                else
                    myOrdem_Servico.Cabecalho.Ordem_Servico.Endereco_UF = string.Empty;
                myOrdem_Servico.Cabecalho.Ordem_Servico.Endereco_Pais = this.textEdit_Endereco_Pais.Text;
                // The document is saved as the editor's Text, which may differ from the raw digits
                // depending on the mask applied in _Carregar or _Carregar_Dados_Cliente.
                myOrdem_Servico.Cabecalho.Ordem_Servico.Cliente_CPF_CNPJ = this.textEdit_Docu_01.Text;
                myOrdem_Servico.Cabecalho.Ordem_Servico.Cliente_Email = this.textEdit_Email.Text;
                myOrdem_Servico.Cabecalho.Ordem_Servico.Cliente_Telefone = this.textEdit_Telefone.Text;
                myOrdem_Servico.Cabecalho.Ordem_Servico.Cliente_Celular = this.textEdit_Celular.Text;
                myOrdem_Servico.Cabecalho.Ordem_Servico.Solicitante = this.textEdit_Solicitante.Text;
                myOrdem_Servico.Cabecalho.Ordem_Servico.Contato = this.comboBoxEdit_Contato.Text;
                myOrdem_Servico.Cabecalho.Ordem_Servico.Pedido_Cliente = this.textEdit_Pedido_Cliente.Text;
                myOrdem_Servico.Cabecalho.Ordem_Servico.Ponto_Referencia = this.textEdit_Ponto_Referencia.Text;

                // Both branches assign the product from the picker; only the description differs,
                // being emptied for "PROPRIO" and taken from the text editor for "TERCEIROS".
                if (this.radioGroup_Produto.EditValue.ToString() == "PROPRIO")
                {
                    myOrdem_Servico.Cabecalho.Ordem_Servico.Produto = this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto;
                    myOrdem_Servico.Cabecalho.Ordem_Servico.Produto_Terceiros_Descricao = string.Empty;
                }
                else
                {
                    myOrdem_Servico.Cabecalho.Ordem_Servico.Produto = this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto;
                    myOrdem_Servico.Cabecalho.Ordem_Servico.Produto_Terceiros_Descricao = this.textEdit_Produto_Descricao.Text;
                }
                // The quantity is parsed from the free-text editor, so what ends up stored depends
                // on how CALTARIX_ToDecimal handles text it cannot parse.
                myOrdem_Servico.Cabecalho.Ordem_Servico.Produto_Quantidade = this.textEdit_Quantidade.Text.CALTARIX_ToDecimal();
                myOrdem_Servico.Cabecalho.Ordem_Servico.Produto_Serie = this.textEdit_Numero_Serie.Text;
                myOrdem_Servico.Cabecalho.Ordem_Servico.Produto_Lote = this.textEdit_Lote.Text;
                myOrdem_Servico.Cabecalho.Ordem_Servico.Produto_Ref_Fornecedor = this.textEdit_Ref_Forn.Text;
                myOrdem_Servico.Cabecalho.Ordem_Servico.Produto_Em_Garantia = this.checkEdit_Garantia.Checked;

                if (this.dateEdit_Data_Retirada.EditValue != null)
                    myOrdem_Servico.Cabecalho.Ordem_Servico.Produto_Data_Retirada = this.dateEdit_Data_Retirada.DateTime;
                else
                    myOrdem_Servico.Cabecalho.Ordem_Servico.Produto_Data_Retirada = DateTime.MinValue;
                // Employees, seller and payment condition are copied as the lookups hold them,
                // null included, mirroring how _Carregar sets them to null for a blank ID.
                myOrdem_Servico.Cabecalho.Ordem_Servico.Funcionario_Emitente = caltarixFiltro_Funcionario_searchLookUpEdit_Emitido.Funcionario;
                myOrdem_Servico.Cabecalho.Ordem_Servico.Funcionario_Responsavel = caltarixFiltro_Funcionario_searchLookUpEdit_Responsavel.Funcionario;

                myOrdem_Servico.Cabecalho.Ordem_Servico.Vendedor = caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Vendedor;
                myOrdem_Servico.Cabecalho.Ordem_Servico.Condicao_Pagamento = caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Pagamento;
                // The combo key string is converted with Convert.ToInt16 and cast to the freight
                // enum, the reverse of the conversion in _Carregar.
                myOrdem_Servico.Cabecalho.Ordem_Servico.Tipo_Frete = (clsOrdem_Servico.eTipoFrete)Convert.ToInt16(comboBoxEdit_Tipo_Frete.CALTARIX_Pegar_Item().Chave);

                return null;

            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Runs the shared validator on the current editor values and then adds it to the caller's
        /// restrictions, so the result reflects the editors at the moment of the call.
        /// </summary>
        public void Validar(clsRestricoes objRestricoes)
        {

            caltarixValidacao.CALTARIX_Executar_Validacao();
            objRestricoes.Adicionar(caltarixValidacao);

        }

        #endregion

        #region "Codigo Gerado"

        /// <summary>
        /// Disposes the designer component container only when disposing is true, then lets the
        /// base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
