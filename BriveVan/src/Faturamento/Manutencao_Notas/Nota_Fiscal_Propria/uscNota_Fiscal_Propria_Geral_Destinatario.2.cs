/*
 * Shows, read-only, the recipient of an own-issued invoice inside a DevExpress layout. The
 * constructor builds the controls and then locks both lookup filters. Carregar fills them from a
 * clsNota_Fiscal_Propria. The recipient kind and the linked client or supplier come from
 * Destinatario. The name, documents and address come from the stored Destinatario_Gravado record,
 * so the panel shows what was saved with the invoice. Pegar_Texto_Presenca turns the stored
 * presence code into its label. Both buttons are created disabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Componentes.Filtros;
using DevExpress.Utils;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNota_Fiscal_Propria_Geral_Destinatario: XtraUserControl
    {
        /// <summary>
        /// Hosts every editor; each editor's position and caption come from the LayoutControlItem
        /// that wraps it under Root.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo;
        private CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente_Persistencia_Single;
        private CALTARIXFiltro_Fornecedor_Persistencia_Single caltarixFiltro_Fornecedor_Persistencia_Single;
        private DevExpress.XtraEditors.TextEdit textEdit_Razao_Social;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar_Cadastro;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Consumidor_Final;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Presenca;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento_1;
        private DevExpress.XtraEditors.TextEdit textEdit_IE;
        private DevExpress.XtraEditors.TextEdit textEdit_IP;
        private DevExpress.XtraEditors.TextEdit textEdit_SUFRAMA;
        private DevExpress.XtraEditors.TextEdit textEdit_Endereco;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraEditors.TextEdit textEdit_Bairro;
        private DevExpress.XtraEditors.TextEdit textEdit_Complemento;
        private DevExpress.XtraEditors.TextEdit textEdit_CEP;
        private DevExpress.XtraEditors.TextEdit textEdit_Cidade;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_UF;
        private DevExpress.XtraEditors.TextEdit textEdit_Fone;
        private DevExpress.XtraEditors.TextEdit textEdit_Pais;
        /// <summary>
        /// A layout item's Text is the caption drawn beside its editor, so Carregar changes the
        /// document caption through layoutControlItem_Documento_1.
        /// </summary>
        private LayoutControlItem layoutControlItem_Tipo;
        private LayoutControlItem layoutControlItem_Cliente;
        private LayoutControlItem layoutControlItem_Fornecedor;
        private LayoutControlItem layoutControlItem_Detalhes;
        private LayoutControlItem layoutControlItem_Atualizar_Cadastro;
        private LayoutControlItem layoutControlItem_Razao_Social;
        private LayoutControlItem layoutControlItem_Consumidor_Final;
        private LayoutControlItem layoutControlItem_Presenca;
        private LayoutControlItem layoutControlItem_Documento_1;
        private LayoutControlItem layoutControlItem_IE;
        private LayoutControlItem layoutControlItem_IP;
        private LayoutControlItem layoutControlItem_SUFRAMA;
        private LayoutControlItem layoutControlItem_Endereco;
        private LayoutControlItem layoutControlItem_Numero;
        private LayoutControlItem layoutControlItem_Bairro;
        private LayoutControlItem layoutControlItem_Complemento;
        private LayoutControlItem layoutControlItem_CEP;
        private LayoutControlItem layoutControlItem_Cidade;
        private LayoutControlItem layoutControlItem_UF;
        private LayoutControlItem layoutControlItem_Fone;
        private LayoutControlItem layoutControlItem_Pais;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Pais;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Sobra;
        /// <summary>
        /// Stays null in this class, since InitializeComponent assigns it nothing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public uscNota_Fiscal_Propria_Geral_Destinatario()
        {
            // Must run first: Inicializar_Componentes dereferences the filter fields, which are
            // null until InitializeComponent creates them.
            this.InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Locks the inner persistence control so the selection can be seen but not changed.
            // Turning TabStop off makes keyboard focus skip the filter.
            this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = true;
            this.caltarixFiltro_Cliente_Persistencia_Single.TabStop = false;

            this.caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = true;
            this.caltarixFiltro_Fornecedor_Persistencia_Single.TabStop = false;
        }

        /// <summary>
        /// Dereferences the invoice, Destinatario, Destinatario_Gravado and Nota_Fiscal_Eletronica
        /// without null checks. It can be called again for another invoice, because each field and
        /// both filter values are reassigned on every call.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            clsNota_Fiscal_Propria_Destinatario obj_Destinatario = objNota_Fiscal_Propria.Destinatario;
            clsNota_Fiscal_Propria_Destinatario_Gravado obj_Destinatario_Gravado = objNota_Fiscal_Propria.Destinatario_Gravado;

            // Treated as a supplier only when the flag is set and a supplier object exists. For
            // example, Eh_Fornecedor true with Fornecedor null and Cliente set falls to the client
            // branch, so Tipo reads "Cliente". With neither object, Tipo is empty and the client
            // filter shows with null.
            bool eFornecedor = obj_Destinatario.Eh_Fornecedor && obj_Destinatario.Fornecedor != null;

            //Tipo
            this.comboBoxEdit_Tipo.Text = eFornecedor ? "Fornecedor" : obj_Destinatario.Cliente != null ? "Cliente" : string.Empty;

            // Exactly one of the two filter items is visible. Never removes the item from the
            // layout rather than leaving an empty slot.
            this.layoutControlItem_Cliente.Visibility = eFornecedor ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.layoutControlItem_Fornecedor.Visibility = eFornecedor ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // The hidden filter is set to null so an entity from an earlier load does not linger
            // in it.
            this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = eFornecedor ? null : obj_Destinatario.Cliente;
            this.caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor = eFornecedor ? obj_Destinatario.Fornecedor : null;

            //Razão Social na Nota
            this.textEdit_Razao_Social.Text = obj_Destinatario_Gravado.Razao_Social;

            //Consumidor Final
            this.checkEdit_Consumidor_Final.Checked = objNota_Fiscal_Propria.Nota_Fiscal_Eletronica.Indicador_Consumidor == clsNota_Fiscal_Eletronica.eindFinal.Sim;

            //Indicador de Presença
            this.comboBoxEdit_Presenca.Text = this.Pegar_Texto_Presenca(objNota_Fiscal_Propria.Presenca_Comprador_Gravado);

            //Documento 1
            if (obj_Destinatario.Tipo_Pessoa == clsNota_Fiscal_Propria_Destinatario.eTipo_Pessoa.Juridica)
            {
                // The caption is set on every branch because the designer default is "CNPJ:", and
                // a reload must replace it. Only legal and natural persons get the CNPJ/CPF
                // formatting extension; any other type shows the raw Documento_1 under
                // "Documento:".
                this.layoutControlItem_Documento_1.Text = "CNPJ:";
                this.textEdit_Documento_1.Text = obj_Destinatario_Gravado.Documento_1.CALTARIX_Formatar_CNPJ_CPF();
            }
            else if (obj_Destinatario.Tipo_Pessoa == clsNota_Fiscal_Propria_Destinatario.eTipo_Pessoa.Fisica)
            {
                this.layoutControlItem_Documento_1.Text = "CPF:";
                this.textEdit_Documento_1.Text = obj_Destinatario_Gravado.Documento_1.CALTARIX_Formatar_CNPJ_CPF();
            }
            else
            {
                this.layoutControlItem_Documento_1.Text = "Documento:";
                this.textEdit_Documento_1.Text = obj_Destinatario_Gravado.Documento_1;
            }

            //IE
            this.textEdit_IE.Text = obj_Destinatario_Gravado.Documento_2;

            //IP
            this.textEdit_IP.Text = obj_Destinatario_Gravado.Documento_3;

            //SUFRAMA
            this.textEdit_SUFRAMA.Text = obj_Destinatario_Gravado.SUFRAMA;

            //Endereço
            this.textEdit_Endereco.Text = obj_Destinatario_Gravado.Logradouro;

            //Número
            this.textEdit_Numero.Text = obj_Destinatario_Gravado.Numero;

            //Complemento
            this.textEdit_Complemento.Text = obj_Destinatario_Gravado.Complemento;

            //Bairro
            this.textEdit_Bairro.Text = obj_Destinatario_Gravado.Bairro;

            //CEP
            this.textEdit_CEP.Text = obj_Destinatario_Gravado.CEP;

            //Cidade
            this.textEdit_Cidade.Text = obj_Destinatario_Gravado.Cidade;

            //UF
            this.comboBoxEdit_UF.Text = obj_Destinatario_Gravado.UF;

            //Fone
            this.textEdit_Fone.Text = obj_Destinatario_Gravado.Telefone;

            //País
            this.textEdit_Pais.Text = obj_Destinatario_Gravado.Pais;
        }

        /// <summary>
        /// Matches codes by exact string, so " 1" or "01" fall to default. For example, "7" gives
        /// "7 - código inválido". A null code skips the "" case and, through concatenation, yields
        /// " - código inválido".
        /// </summary>
        private String Pegar_Texto_Presenca(String sCodigo)
        {
            switch (sCodigo)
            {
                case "0":
                    return "0 - Não se aplica (por exemplo, nota fiscal complementar ou de ajuste)";
                case "1":
                    return "1 - Operação presencial";
                case "2":
                    return "2 - Operação não presencial, pela Internet";
                case "3":
                    return "3 - Operação não presencial, teleatendimento";
                case "4":
                    return "4 - NFC-e em operação com entrega a domicílio";
                case "5":
                    return "5 - Operação presencial, fora do estabelecimento";
                case "9":
                    return "9 - Operação não presencial, outros";
                case "":
                    return string.Empty;
                default:
                    return sCodigo + " - código inválido";
            }
        }

        /// <summary>
        /// The guard skips components while it is null. The child controls are released by
        /// base.Dispose through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All BeginInit and SuspendLayout calls come before any property is set, and the matching
        /// EndInit and ResumeLayout calls come after. This makes the layout resolve once with the
        /// final values. Each row's items add up to the 980-pixel width: at y=74,
        /// 300+230+220+230=980. emptySpaceItem_Sobra takes the remaining 280-194=86 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Tipo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.caltarixFiltro_Cliente_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            this.caltarixFiltro_Fornecedor_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single();
            this.textEdit_Razao_Social = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Detalhes = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Atualizar_Cadastro = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_Consumidor_Final = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_Presenca = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Documento_1 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IE = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IP = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_SUFRAMA = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Endereco = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Bairro = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Complemento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CEP = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Cidade = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_UF = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Fone = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Pais = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Tipo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fornecedor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Detalhes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Atualizar_Cadastro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Razao_Social = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Consumidor_Final = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Presenca = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Documento_1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IE = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_SUFRAMA = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Endereco = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Bairro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Complemento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CEP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_UF = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fone = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pais = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Pais = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem_Sobra = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Razao_Social.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Consumidor_Final.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Presenca.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SUFRAMA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Endereco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Bairro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Complemento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CEP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pais.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Detalhes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atualizar_Cadastro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Razao_Social)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Consumidor_Final)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Presenca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_SUFRAMA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Endereco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bairro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Complemento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CEP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Pais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Sobra)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Tipo);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Cliente_Persistencia_Single);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Fornecedor_Persistencia_Single);
            this.layoutControl1.Controls.Add(this.textEdit_Razao_Social);
            this.layoutControl1.Controls.Add(this.simpleButton_Detalhes);
            this.layoutControl1.Controls.Add(this.simpleButton_Atualizar_Cadastro);
            this.layoutControl1.Controls.Add(this.checkEdit_Consumidor_Final);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Presenca);
            this.layoutControl1.Controls.Add(this.textEdit_Documento_1);
            this.layoutControl1.Controls.Add(this.textEdit_IE);
            this.layoutControl1.Controls.Add(this.textEdit_IP);
            this.layoutControl1.Controls.Add(this.textEdit_SUFRAMA);
            this.layoutControl1.Controls.Add(this.textEdit_Endereco);
            this.layoutControl1.Controls.Add(this.textEdit_Numero);
            this.layoutControl1.Controls.Add(this.textEdit_Bairro);
            this.layoutControl1.Controls.Add(this.textEdit_Complemento);
            this.layoutControl1.Controls.Add(this.textEdit_CEP);
            this.layoutControl1.Controls.Add(this.textEdit_Cidade);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_UF);
            this.layoutControl1.Controls.Add(this.textEdit_Fone);
            this.layoutControl1.Controls.Add(this.textEdit_Pais);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(980, 280);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Tipo
            // 
            this.comboBoxEdit_Tipo.Location = new System.Drawing.Point(2, 2);
            this.comboBoxEdit_Tipo.Name = "comboBoxEdit_Tipo";
            this.comboBoxEdit_Tipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo.Properties.ReadOnly = true;
            this.comboBoxEdit_Tipo.Size = new System.Drawing.Size(176, 22);
            this.comboBoxEdit_Tipo.StyleController = this.layoutControl1;
            this.comboBoxEdit_Tipo.TabIndex = 4;
            this.comboBoxEdit_Tipo.TabStop = false;
            // 
            // caltarixFiltro_Cliente_Persistencia_Single
            // 
            this.caltarixFiltro_Cliente_Persistencia_Single.Location = new System.Drawing.Point(182, 2);
            this.caltarixFiltro_Cliente_Persistencia_Single.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Cliente_Persistencia_Single.Name = "caltarixFiltro_Cliente_Persistencia_Single";
            this.caltarixFiltro_Cliente_Persistencia_Single.Size = new System.Drawing.Size(276, 22);
            this.caltarixFiltro_Cliente_Persistencia_Single.TabIndex = 5;
            // 
            // caltarixFiltro_Fornecedor_Persistencia_Single
            // 
            this.caltarixFiltro_Fornecedor_Persistencia_Single.Location = new System.Drawing.Point(462, 2);
            this.caltarixFiltro_Fornecedor_Persistencia_Single.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Fornecedor_Persistencia_Single.Name = "caltarixFiltro_Fornecedor_Persistencia_Single";
            this.caltarixFiltro_Fornecedor_Persistencia_Single.Size = new System.Drawing.Size(276, 22);
            this.caltarixFiltro_Fornecedor_Persistencia_Single.TabIndex = 6;
            // 
            // textEdit_Razao_Social
            // 
            this.textEdit_Razao_Social.Location = new System.Drawing.Point(2, 28);
            this.textEdit_Razao_Social.Name = "textEdit_Razao_Social";
            this.textEdit_Razao_Social.Properties.ReadOnly = true;
            this.textEdit_Razao_Social.Size = new System.Drawing.Size(976, 20);
            this.textEdit_Razao_Social.StyleController = this.layoutControl1;
            this.textEdit_Razao_Social.TabIndex = 7;
            this.textEdit_Razao_Social.TabStop = false;
            // 
            // simpleButton_Detalhes
            // 
            this.simpleButton_Detalhes.Enabled = false;
            this.simpleButton_Detalhes.Location = new System.Drawing.Point(742, 2);
            this.simpleButton_Detalhes.Name = "simpleButton_Detalhes";
            this.simpleButton_Detalhes.Size = new System.Drawing.Size(86, 22);
            this.simpleButton_Detalhes.StyleController = this.layoutControl1;
            this.simpleButton_Detalhes.TabIndex = 8;
            this.simpleButton_Detalhes.Text = "Detalhes";
            // 
            // simpleButton_Atualizar_Cadastro
            // 
            this.simpleButton_Atualizar_Cadastro.Enabled = false;
            this.simpleButton_Atualizar_Cadastro.Location = new System.Drawing.Point(832, 2);
            this.simpleButton_Atualizar_Cadastro.Name = "simpleButton_Atualizar_Cadastro";
            this.simpleButton_Atualizar_Cadastro.Size = new System.Drawing.Size(146, 22);
            this.simpleButton_Atualizar_Cadastro.StyleController = this.layoutControl1;
            this.simpleButton_Atualizar_Cadastro.TabIndex = 9;
            this.simpleButton_Atualizar_Cadastro.Text = "Atualizar do Cadastro";
            // 
            // checkEdit_Consumidor_Final
            // 
            this.checkEdit_Consumidor_Final.Location = new System.Drawing.Point(2, 52);
            this.checkEdit_Consumidor_Final.Name = "checkEdit_Consumidor_Final";
            this.checkEdit_Consumidor_Final.Properties.Caption = "Operação realizada com consumidor final (indFinal)";
            this.checkEdit_Consumidor_Final.Properties.ReadOnly = true;
            this.checkEdit_Consumidor_Final.Size = new System.Drawing.Size(476, 20);
            this.checkEdit_Consumidor_Final.StyleController = this.layoutControl1;
            this.checkEdit_Consumidor_Final.TabIndex = 10;
            this.checkEdit_Consumidor_Final.TabStop = false;
            // 
            // comboBoxEdit_Presenca
            // 
            this.comboBoxEdit_Presenca.Location = new System.Drawing.Point(482, 52);
            this.comboBoxEdit_Presenca.Name = "comboBoxEdit_Presenca";
            this.comboBoxEdit_Presenca.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Presenca.Properties.ReadOnly = true;
            this.comboBoxEdit_Presenca.Size = new System.Drawing.Size(496, 20);
            this.comboBoxEdit_Presenca.StyleController = this.layoutControl1;
            this.comboBoxEdit_Presenca.TabIndex = 11;
            this.comboBoxEdit_Presenca.TabStop = false;
            // 
            // textEdit_Documento_1
            // 
            this.textEdit_Documento_1.Location = new System.Drawing.Point(2, 76);
            this.textEdit_Documento_1.Name = "textEdit_Documento_1";
            this.textEdit_Documento_1.Properties.ReadOnly = true;
            this.textEdit_Documento_1.Size = new System.Drawing.Size(296, 20);
            this.textEdit_Documento_1.StyleController = this.layoutControl1;
            this.textEdit_Documento_1.TabIndex = 12;
            this.textEdit_Documento_1.TabStop = false;
            // 
            // textEdit_IE
            // 
            this.textEdit_IE.Location = new System.Drawing.Point(302, 76);
            this.textEdit_IE.Name = "textEdit_IE";
            this.textEdit_IE.Properties.ReadOnly = true;
            this.textEdit_IE.Size = new System.Drawing.Size(226, 20);
            this.textEdit_IE.StyleController = this.layoutControl1;
            this.textEdit_IE.TabIndex = 13;
            this.textEdit_IE.TabStop = false;
            // 
            // textEdit_IP
            // 
            this.textEdit_IP.Location = new System.Drawing.Point(532, 76);
            this.textEdit_IP.Name = "textEdit_IP";
            this.textEdit_IP.Properties.ReadOnly = true;
            this.textEdit_IP.Size = new System.Drawing.Size(216, 20);
            this.textEdit_IP.StyleController = this.layoutControl1;
            this.textEdit_IP.TabIndex = 14;
            this.textEdit_IP.TabStop = false;
            // 
            // textEdit_SUFRAMA
            // 
            this.textEdit_SUFRAMA.Location = new System.Drawing.Point(752, 76);
            this.textEdit_SUFRAMA.Name = "textEdit_SUFRAMA";
            this.textEdit_SUFRAMA.Properties.ReadOnly = true;
            this.textEdit_SUFRAMA.Size = new System.Drawing.Size(226, 20);
            this.textEdit_SUFRAMA.StyleController = this.layoutControl1;
            this.textEdit_SUFRAMA.TabIndex = 15;
            this.textEdit_SUFRAMA.TabStop = false;
            // 
            // textEdit_Endereco
            // 
            this.textEdit_Endereco.Location = new System.Drawing.Point(2, 100);
            this.textEdit_Endereco.Name = "textEdit_Endereco";
            this.textEdit_Endereco.Properties.ReadOnly = true;
            this.textEdit_Endereco.Size = new System.Drawing.Size(776, 20);
            this.textEdit_Endereco.StyleController = this.layoutControl1;
            this.textEdit_Endereco.TabIndex = 16;
            this.textEdit_Endereco.TabStop = false;
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(782, 100);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.ReadOnly = true;
            this.textEdit_Numero.Size = new System.Drawing.Size(196, 20);
            this.textEdit_Numero.StyleController = this.layoutControl1;
            this.textEdit_Numero.TabIndex = 17;
            this.textEdit_Numero.TabStop = false;
            // 
            // textEdit_Bairro
            // 
            this.textEdit_Bairro.Location = new System.Drawing.Point(2, 124);
            this.textEdit_Bairro.Name = "textEdit_Bairro";
            this.textEdit_Bairro.Properties.ReadOnly = true;
            this.textEdit_Bairro.Size = new System.Drawing.Size(376, 20);
            this.textEdit_Bairro.StyleController = this.layoutControl1;
            this.textEdit_Bairro.TabIndex = 18;
            this.textEdit_Bairro.TabStop = false;
            // 
            // textEdit_Complemento
            // 
            this.textEdit_Complemento.Location = new System.Drawing.Point(382, 124);
            this.textEdit_Complemento.Name = "textEdit_Complemento";
            this.textEdit_Complemento.Properties.ReadOnly = true;
            this.textEdit_Complemento.Size = new System.Drawing.Size(396, 20);
            this.textEdit_Complemento.StyleController = this.layoutControl1;
            this.textEdit_Complemento.TabIndex = 19;
            this.textEdit_Complemento.TabStop = false;
            // 
            // textEdit_CEP
            // 
            this.textEdit_CEP.Location = new System.Drawing.Point(782, 124);
            this.textEdit_CEP.Name = "textEdit_CEP";
            this.textEdit_CEP.Properties.ReadOnly = true;
            this.textEdit_CEP.Size = new System.Drawing.Size(196, 20);
            this.textEdit_CEP.StyleController = this.layoutControl1;
            this.textEdit_CEP.TabIndex = 20;
            this.textEdit_CEP.TabStop = false;
            // 
            // textEdit_Cidade
            // 
            this.textEdit_Cidade.Location = new System.Drawing.Point(2, 148);
            this.textEdit_Cidade.Name = "textEdit_Cidade";
            this.textEdit_Cidade.Properties.ReadOnly = true;
            this.textEdit_Cidade.Size = new System.Drawing.Size(476, 20);
            this.textEdit_Cidade.StyleController = this.layoutControl1;
            this.textEdit_Cidade.TabIndex = 21;
            this.textEdit_Cidade.TabStop = false;
            // 
            // comboBoxEdit_UF
            // 
            this.comboBoxEdit_UF.Location = new System.Drawing.Point(482, 148);
            this.comboBoxEdit_UF.Name = "comboBoxEdit_UF";
            this.comboBoxEdit_UF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_UF.Properties.ReadOnly = true;
            this.comboBoxEdit_UF.Size = new System.Drawing.Size(146, 20);
            this.comboBoxEdit_UF.StyleController = this.layoutControl1;
            this.comboBoxEdit_UF.TabIndex = 22;
            this.comboBoxEdit_UF.TabStop = false;
            // 
            // textEdit_Fone
            // 
            this.textEdit_Fone.Location = new System.Drawing.Point(632, 148);
            this.textEdit_Fone.Name = "textEdit_Fone";
            this.textEdit_Fone.Properties.ReadOnly = true;
            this.textEdit_Fone.Size = new System.Drawing.Size(346, 20);
            this.textEdit_Fone.StyleController = this.layoutControl1;
            this.textEdit_Fone.TabIndex = 23;
            this.textEdit_Fone.TabStop = false;
            // 
            // textEdit_Pais
            // 
            this.textEdit_Pais.Location = new System.Drawing.Point(2, 172);
            this.textEdit_Pais.Name = "textEdit_Pais";
            this.textEdit_Pais.Properties.ReadOnly = true;
            this.textEdit_Pais.Size = new System.Drawing.Size(476, 20);
            this.textEdit_Pais.StyleController = this.layoutControl1;
            this.textEdit_Pais.TabIndex = 24;
            this.textEdit_Pais.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Tipo,
            this.layoutControlItem_Cliente,
            this.layoutControlItem_Fornecedor,
            this.layoutControlItem_Detalhes,
            this.layoutControlItem_Atualizar_Cadastro,
            this.layoutControlItem_Razao_Social,
            this.layoutControlItem_Consumidor_Final,
            this.layoutControlItem_Presenca,
            this.layoutControlItem_Documento_1,
            this.layoutControlItem_IE,
            this.layoutControlItem_IP,
            this.layoutControlItem_SUFRAMA,
            this.layoutControlItem_Endereco,
            this.layoutControlItem_Numero,
            this.layoutControlItem_Bairro,
            this.layoutControlItem_Complemento,
            this.layoutControlItem_CEP,
            this.layoutControlItem_Cidade,
            this.layoutControlItem_UF,
            this.layoutControlItem_Fone,
            this.layoutControlItem_Pais,
            this.emptySpaceItem_Pais,
            this.emptySpaceItem_Sobra});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(980, 280);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Tipo
            // 
            this.layoutControlItem_Tipo.Control = this.comboBoxEdit_Tipo;
            this.layoutControlItem_Tipo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Tipo.Name = "layoutControlItem_Tipo";
            this.layoutControlItem_Tipo.Size = new System.Drawing.Size(180, 26);
            this.layoutControlItem_Tipo.Text = "Tipo:";
            // 
            // layoutControlItem_Cliente
            // 
            this.layoutControlItem_Cliente.Control = this.caltarixFiltro_Cliente_Persistencia_Single;
            this.layoutControlItem_Cliente.Location = new System.Drawing.Point(180, 0);
            this.layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
            this.layoutControlItem_Cliente.Size = new System.Drawing.Size(280, 26);
            this.layoutControlItem_Cliente.Text = "Cliente:";
            // 
            // layoutControlItem_Fornecedor
            // 
            this.layoutControlItem_Fornecedor.Control = this.caltarixFiltro_Fornecedor_Persistencia_Single;
            this.layoutControlItem_Fornecedor.Location = new System.Drawing.Point(460, 0);
            this.layoutControlItem_Fornecedor.Name = "layoutControlItem_Fornecedor";
            this.layoutControlItem_Fornecedor.Size = new System.Drawing.Size(280, 26);
            this.layoutControlItem_Fornecedor.Text = "Fornecedor:";
            // 
            // layoutControlItem_Detalhes
            // 
            this.layoutControlItem_Detalhes.Control = this.simpleButton_Detalhes;
            this.layoutControlItem_Detalhes.Location = new System.Drawing.Point(740, 0);
            this.layoutControlItem_Detalhes.MaxSize = new System.Drawing.Size(90, 26);
            this.layoutControlItem_Detalhes.MinSize = new System.Drawing.Size(90, 26);
            this.layoutControlItem_Detalhes.Name = "layoutControlItem_Detalhes";
            this.layoutControlItem_Detalhes.Size = new System.Drawing.Size(90, 26);
            this.layoutControlItem_Detalhes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Detalhes.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Detalhes.TextVisible = false;
            // 
            // layoutControlItem_Atualizar_Cadastro
            // 
            this.layoutControlItem_Atualizar_Cadastro.Control = this.simpleButton_Atualizar_Cadastro;
            this.layoutControlItem_Atualizar_Cadastro.Location = new System.Drawing.Point(830, 0);
            this.layoutControlItem_Atualizar_Cadastro.MaxSize = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Atualizar_Cadastro.MinSize = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Atualizar_Cadastro.Name = "layoutControlItem_Atualizar_Cadastro";
            this.layoutControlItem_Atualizar_Cadastro.Size = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Atualizar_Cadastro.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Atualizar_Cadastro.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Atualizar_Cadastro.TextVisible = false;
            // 
            // layoutControlItem_Razao_Social
            // 
            this.layoutControlItem_Razao_Social.Control = this.textEdit_Razao_Social;
            this.layoutControlItem_Razao_Social.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Razao_Social.Name = "layoutControlItem_Razao_Social";
            this.layoutControlItem_Razao_Social.Size = new System.Drawing.Size(980, 24);
            this.layoutControlItem_Razao_Social.Text = "Razão Social na Nota:";
            // 
            // layoutControlItem_Consumidor_Final
            // 
            this.layoutControlItem_Consumidor_Final.Control = this.checkEdit_Consumidor_Final;
            this.layoutControlItem_Consumidor_Final.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem_Consumidor_Final.Name = "layoutControlItem_Consumidor_Final";
            this.layoutControlItem_Consumidor_Final.Size = new System.Drawing.Size(480, 24);
            this.layoutControlItem_Consumidor_Final.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Consumidor_Final.TextVisible = false;
            // 
            // layoutControlItem_Presenca
            // 
            this.layoutControlItem_Presenca.Control = this.comboBoxEdit_Presenca;
            this.layoutControlItem_Presenca.Location = new System.Drawing.Point(480, 50);
            this.layoutControlItem_Presenca.Name = "layoutControlItem_Presenca";
            this.layoutControlItem_Presenca.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItem_Presenca.Text = "Indicador de Presença:";
            // 
            // layoutControlItem_Documento_1
            // 
            this.layoutControlItem_Documento_1.Control = this.textEdit_Documento_1;
            this.layoutControlItem_Documento_1.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem_Documento_1.Name = "layoutControlItem_Documento_1";
            this.layoutControlItem_Documento_1.Size = new System.Drawing.Size(300, 24);
            this.layoutControlItem_Documento_1.Text = "CNPJ:";
            // 
            // layoutControlItem_IE
            // 
            this.layoutControlItem_IE.Control = this.textEdit_IE;
            this.layoutControlItem_IE.Location = new System.Drawing.Point(300, 74);
            this.layoutControlItem_IE.Name = "layoutControlItem_IE";
            this.layoutControlItem_IE.Size = new System.Drawing.Size(230, 24);
            this.layoutControlItem_IE.Text = "IE:";
            // 
            // layoutControlItem_IP
            // 
            this.layoutControlItem_IP.Control = this.textEdit_IP;
            this.layoutControlItem_IP.Location = new System.Drawing.Point(530, 74);
            this.layoutControlItem_IP.Name = "layoutControlItem_IP";
            this.layoutControlItem_IP.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem_IP.Text = "IP:";
            // 
            // layoutControlItem_SUFRAMA
            // 
            this.layoutControlItem_SUFRAMA.Control = this.textEdit_SUFRAMA;
            this.layoutControlItem_SUFRAMA.Location = new System.Drawing.Point(750, 74);
            this.layoutControlItem_SUFRAMA.Name = "layoutControlItem_SUFRAMA";
            this.layoutControlItem_SUFRAMA.Size = new System.Drawing.Size(230, 24);
            this.layoutControlItem_SUFRAMA.Text = "SUFRAMA:";
            // 
            // layoutControlItem_Endereco
            // 
            this.layoutControlItem_Endereco.Control = this.textEdit_Endereco;
            this.layoutControlItem_Endereco.Location = new System.Drawing.Point(0, 98);
            this.layoutControlItem_Endereco.Name = "layoutControlItem_Endereco";
            this.layoutControlItem_Endereco.Size = new System.Drawing.Size(780, 24);
            this.layoutControlItem_Endereco.Text = "Endereço:";
            // 
            // layoutControlItem_Numero
            // 
            this.layoutControlItem_Numero.Control = this.textEdit_Numero;
            this.layoutControlItem_Numero.Location = new System.Drawing.Point(780, 98);
            this.layoutControlItem_Numero.Name = "layoutControlItem_Numero";
            this.layoutControlItem_Numero.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Numero.Text = "Nº:";
            // 
            // layoutControlItem_Bairro
            // 
            this.layoutControlItem_Bairro.Control = this.textEdit_Bairro;
            this.layoutControlItem_Bairro.Location = new System.Drawing.Point(0, 122);
            this.layoutControlItem_Bairro.Name = "layoutControlItem_Bairro";
            this.layoutControlItem_Bairro.Size = new System.Drawing.Size(380, 24);
            this.layoutControlItem_Bairro.Text = "Bairro:";
            // 
            // layoutControlItem_Complemento
            // 
            this.layoutControlItem_Complemento.Control = this.textEdit_Complemento;
            this.layoutControlItem_Complemento.Location = new System.Drawing.Point(380, 122);
            this.layoutControlItem_Complemento.Name = "layoutControlItem_Complemento";
            this.layoutControlItem_Complemento.Size = new System.Drawing.Size(400, 24);
            this.layoutControlItem_Complemento.Text = "Complemento:";
            // 
            // layoutControlItem_CEP
            // 
            this.layoutControlItem_CEP.Control = this.textEdit_CEP;
            this.layoutControlItem_CEP.Location = new System.Drawing.Point(780, 122);
            this.layoutControlItem_CEP.Name = "layoutControlItem_CEP";
            this.layoutControlItem_CEP.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem_CEP.Text = "CEP:";
            // 
            // layoutControlItem_Cidade
            // 
            this.layoutControlItem_Cidade.Control = this.textEdit_Cidade;
            this.layoutControlItem_Cidade.Location = new System.Drawing.Point(0, 146);
            this.layoutControlItem_Cidade.Name = "layoutControlItem_Cidade";
            this.layoutControlItem_Cidade.Size = new System.Drawing.Size(480, 24);
            this.layoutControlItem_Cidade.Text = "Cidade:";
            // 
            // layoutControlItem_UF
            // 
            this.layoutControlItem_UF.Control = this.comboBoxEdit_UF;
            this.layoutControlItem_UF.Location = new System.Drawing.Point(480, 146);
            this.layoutControlItem_UF.Name = "layoutControlItem_UF";
            this.layoutControlItem_UF.Size = new System.Drawing.Size(150, 24);
            this.layoutControlItem_UF.Text = "UF:";
            // 
            // layoutControlItem_Fone
            // 
            this.layoutControlItem_Fone.Control = this.textEdit_Fone;
            this.layoutControlItem_Fone.Location = new System.Drawing.Point(630, 146);
            this.layoutControlItem_Fone.Name = "layoutControlItem_Fone";
            this.layoutControlItem_Fone.Size = new System.Drawing.Size(350, 24);
            this.layoutControlItem_Fone.Text = "Fone:";
            // 
            // layoutControlItem_Pais
            // 
            this.layoutControlItem_Pais.Control = this.textEdit_Pais;
            this.layoutControlItem_Pais.Location = new System.Drawing.Point(0, 170);
            this.layoutControlItem_Pais.Name = "layoutControlItem_Pais";
            this.layoutControlItem_Pais.Size = new System.Drawing.Size(480, 24);
            this.layoutControlItem_Pais.Text = "País:";
            // 
            // emptySpaceItem_Pais
            // 
            this.emptySpaceItem_Pais.Location = new System.Drawing.Point(480, 170);
            this.emptySpaceItem_Pais.Name = "emptySpaceItem_Pais";
            this.emptySpaceItem_Pais.Size = new System.Drawing.Size(500, 24);
            // 
            // emptySpaceItem_Sobra
            // 
            this.emptySpaceItem_Sobra.Location = new System.Drawing.Point(0, 194);
            this.emptySpaceItem_Sobra.Name = "emptySpaceItem_Sobra";
            this.emptySpaceItem_Sobra.Size = new System.Drawing.Size(980, 86);
            // 
            // uscNota_Fiscal_Propria_Geral_Destinatario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Geral_Destinatario";
            this.Size = new System.Drawing.Size(980, 280);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Razao_Social.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Consumidor_Final.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Presenca.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SUFRAMA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Endereco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Bairro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Complemento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CEP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pais.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Detalhes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atualizar_Cadastro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Razao_Social)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Consumidor_Final)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Presenca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_SUFRAMA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Endereco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bairro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Complemento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CEP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Pais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Sobra)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
