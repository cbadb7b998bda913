/*
 * Edits a list of database connection entries that is kept in a DataSet, loaded from databases.xml
 * in the startup folder and bound to a grid. The constructor builds the controls and wires the
 * handlers. Inicializar_Componentes then loads the XML, falling back to an empty five-column
 * table. Rows can be added, deleted or edited in the grid, or replaced as a whole by importing
 * from an Access .mdb file, where each field other than Nome is passed through Logon.Criptografar.
 * Salvar rewrites the whole XML file from the table and reports OK, while Fechar reports Cancel
 * without writing anything.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Xml;
using System.Xml.XPath;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using CALTARIX;
using CALTARIX.IO;
using BriveVan.Global;
using static RalviVo.Util;

namespace RalviVo
{
	public class frmEditar_Conexoes : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Its Tables[0] is the grid's DataSource, so grid edits, Inserir_Registro and deletions
		/// all change this table, and Salvar writes it out. Salvar and Inserir_Registro index the
		/// columns Nome, Servidor, BancoDados, Usuario and Senha by name, so a loaded file lacking
		/// one of them makes those calls throw.
		/// </summary>
		private DataSet myDados;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
		private DevExpress.XtraGrid.GridControl gridControl_Dados;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Dados;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Novo;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Excluir;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Importar_Setup;
		private DevExpress.XtraEditors.XtraOpenFileDialog xtraOpenFileDialog_Mdb;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Construtor(es)

		public frmEditar_Conexoes()
		{
			InitializeComponent();

			this.simpleButton_Novo.Click += new EventHandler(SimpleButton_Novo_Click);
			this.simpleButton_Excluir.Click += new EventHandler(SimpleButton_Excluir_Click);
			this.simpleButton_Fechar.Click += new EventHandler(SimpleButton_Fechar_Click);
			this.simpleButton_Importar_Setup.Click += new EventHandler(SimpleButton_Importar_Setup_Click);
			this.simpleButton_Salvar.Click += new EventHandler(SimpleButton_Salvar_Click);
			this.gridView_Dados.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(GridView_Dados_ValidatingEditor);

			// Must follow InitializeComponent, because it sets button images and binds
			// gridControl_Dados, and both are null before then.
			Inicializar_Componentes();
		}
		#endregion

		#region Formulário

		private void SimpleButton_Salvar_Click(object sender, System.EventArgs e)
		{
			// Answering No returns before the file is touched, and the form stays open.
			if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma alteração?") == DialogResult.No) { return; }

			try
			{
				// This constructor overwrites any existing databases.xml, so afterwards the file
				// holds only the current table rows.
				XmlTextWriter XmlW = new XmlTextWriter(Application.StartupPath + @"\databases.xml", System.Text.Encoding.UTF8);

				XmlW.WriteStartDocument();
				XmlW.Formatting = Formatting.Indented;
				XmlW.WriteStartElement("Databases");

				// Each row becomes one Database element with its five columns as attributes,
				// written as stored, encrypted values included. A row with Nome "Base1" yields
				// <Database Nome="Base1" Servidor="..." ... />.
				foreach (DataRow row in myDados.Tables[0].Rows)
				{
					XmlW.WriteStartElement("Database");
					XmlW.WriteAttributeString("Nome", row["Nome"].ToString());
					XmlW.WriteAttributeString("Servidor", row["Servidor"].ToString());
					XmlW.WriteAttributeString("BancoDados", row["BancoDados"].ToString());
					XmlW.WriteAttributeString("Usuario", row["Usuario"].ToString());
					XmlW.WriteAttributeString("Senha", row["Senha"].ToString());
					XmlW.WriteEndElement();
				}
				XmlW.WriteEndElement();
				XmlW.Close();
				// On a modal form, setting DialogResult closes it and returns OK to the caller.
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
			catch (Exception ex)
			{
				Mensagem.Exibir_Erro(ex.Message);
			}
		}

		private void SimpleButton_Importar_Setup_Click(object sender, System.EventArgs e)
		{
			this.xtraOpenFileDialog_Mdb.Filter = "Arquivo SETUP.MDB|setup.mdb|Todos os Arquivos (*.*)|*.*";
			this.xtraOpenFileDialog_Mdb.FilterIndex = 1;
			this.xtraOpenFileDialog_Mdb.InitialDirectory = Application.ExecutablePath;
			this.xtraOpenFileDialog_Mdb.Title = "Abrir SETUP.MDB";
			// With CheckFileExists off, a typed name that does not exist is returned as well;
			// conn.Open then throws and the catch shows the message.
			this.xtraOpenFileDialog_Mdb.CheckFileExists = false;

			if (this.xtraOpenFileDialog_Mdb.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// Paired with Descansar at the end of the try; Descansar is reached only when
					// the whole import succeeds.
					Util.Trabalho.Iniciar();

					string connStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this.xtraOpenFileDialog_Mdb.FileName + ";Persist Security Info=True;Jet OLEDB:Database Password=myPassword;";

					OleDbConnection conn = new OleDbConnection();
					conn.ConnectionString = connStr;
					conn.Open();

					StringBuilder SQL = new StringBuilder();
					SQL.Append("SELECT CALTARIX_Databases.data_alias, CALTARIX_Databases.data_database_name, CALTARIX_SQL_Servers.serv_address, CALTARIX_SQL_Servers.serv_instance_name, CALTARIX_SQL_Servers.serv_sql_port, CALTARIX_SQL_Servers.serv_sql_user, CALTARIX_SQL_Servers.serv_sql_password ");
					SQL.Append("FROM CALTARIX_Databases, CALTARIX_SQL_Servers ");
					SQL.Append("ORDER BY CALTARIX_Databases.data_alias;");

					OleDbCommand cmdSelect = conn.CreateCommand();
					cmdSelect.CommandText = SQL.ToString();
					// CloseConnection ties conn to the reader. DataTable.Load reads to the end and
					// closes the reader, which releases the connection.
					OleDbDataReader dr = cmdSelect.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
					
					DataTable dtbSetup = new DataTable();
					dtbSetup.Load(dr);

					// i stays 0 because each DeleteRow shifts the remaining rows up. The grid is
					// emptied first, so the import replaces the list instead of appending to it.
					for (int i = 0; i < this.gridView_Dados.RowCount; ) { this.gridView_Dados.DeleteRow(i); }

					foreach (DataRow row in dtbSetup.Rows)
					{
						// Servidor is built as address\instance,port from trimmed parts before
						// encryption. For example, "srv01", "SQL" and "1433" give
						// "srv01\SQL,1433".
						Inserir_Registro(row["data_alias"].ToString().Trim(),
							BriveVan.Global.GlobalUtil.Logon.Criptografar(row["serv_address"].ToString().Trim() + "\\" +
							row["serv_instance_name"].ToString().Trim() + "," +
							row["serv_sql_port"].ToString().Trim()),
							BriveVan.Global.GlobalUtil.Logon.Criptografar(row["data_database_name"].ToString().Trim()),
							BriveVan.Global.GlobalUtil.Logon.Criptografar(row["serv_sql_user"].ToString().Trim()),
							BriveVan.Global.GlobalUtil.Logon.Criptografar(row["serv_sql_password"].ToString().Trim()));
					}

					Util.Trabalho.Descansar();
				}
				catch (Exception ex)
				{
					Mensagem.Exibir_Erro(string.Format("Não foi possível realizar a importação.\n\n" + ex.Message));
				}
			}
		}

		/// <summary>
		/// Stores the arguments exactly as given, with no encryption here; RefreshDataSource makes
		/// the grid show the new row at once.
		/// </summary>
		private void Inserir_Registro(string sNome, string sServidor, string sBancoDados, string sUsuario, string sSenha)
		{
			DataRow dr = myDados.Tables[0].NewRow();

			dr["Nome"]			= sNome;
			dr["Servidor"]		= sServidor;
			dr["BancoDados"]	= sBancoDados;
			dr["Usuario"]		= sUsuario;
			dr["Senha"]			= sSenha;

			myDados.Tables[0].Rows.Add(dr);
			this.gridControl_Dados.RefreshDataSource();
		}

		private void GridView_Dados_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			// Runs when a cell edit is committed. Unless the focused column's text is "NOME"
			// (case-insensitive), the new value is trimmed and replaced with its Criptografar
			// result, so the cell stores the encrypted form.
			if (this.gridView_Dados.FocusedColumn.ToString().ToUpper() != "NOME" || this.gridView_Dados.FocusedColumn.ToString().ToUpper() == "SENHA")
			{
				e.Value = BriveVan.Global.GlobalUtil.Logon.Criptografar(e.Value.ToString().Trim());
			}
		}

		private void SimpleButton_Editar_Click(object sender, System.EventArgs e)
		{
			// A negative handle means no data row is focused, for example in an empty grid, so
			// there is nothing to edit.
			if (this.gridView_Dados.FocusedRowHandle < 0) { return; }
			
			this.gridView_Dados.ShowEditForm();
		}

		private void SimpleButton_Excluir_Click(object sender, System.EventArgs e)
		{
			// Same guard as for editing: without a focused data row nothing is deleted and no
			// question is asked.
			if (this.gridView_Dados.FocusedRowHandle < 0) { return;}
			if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exclusão?") == DialogResult.Yes) { this.gridView_Dados.DeleteRow(this.gridView_Dados.FocusedRowHandle); }
		}

		private void SimpleButton_Fechar_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void SimpleButton_Novo_Click(object sender, System.EventArgs e)
		{
			// Starts a blank row; AutoFocusNewRow, set in the designer, moves focus to it for
			// typing.
			this.gridView_Dados.AddNewRow();
		}
		#endregion

		#region Diversos

		private void Inicializar_Componentes()
		{
			this.Icon = Icon.FromHandle(CALTARIX.Resources.Icones_16.Configuracoes.GetHicon());
			this.simpleButton_Novo.Image = CALTARIX.Resources.Icones_16.Novo;
			this.simpleButton_Excluir.Image = CALTARIX.Resources.Icones_16.Excluir;
			this.simpleButton_Salvar.Image = CALTARIX.Resources.Icones_16.Salvar_e_Fechar;
			this.simpleButton_Fechar.Image = CALTARIX.Resources.Icones_16.Fechar;

			Carregar_XML();
		}

		private void Carregar_XML()
		{
			myDados = new DataSet();

			try
			{
				// Any read failure, such as a missing file or malformed XML, lands in the catch
				// and is replaced by the empty template.
				myDados.ReadXml(String.Format(@"{0}\{1}", Application.StartupPath, "databases.xml"));
			}
			catch
			{
				myDados = Criar_DataTable_Vazio();
			}

			// A file that reads without error but yields no tables also gets the template, so
			// Tables[0] below always exists.
			if (myDados.Tables.Count == 0) { myDados = Criar_DataTable_Vazio(); }

			this.gridControl_Dados.DataSource = myDados.Tables[0];
		}

		/// <summary>
		/// Builds a set with one table whose five string columns match the grid columns' FieldName
		/// values and the attributes Salvar writes.
		/// </summary>
		private DataSet Criar_DataTable_Vazio()
		{
			DataSet ds = new DataSet();
			DataTable myTable = new DataTable();

			myTable.Columns.Add(new DataColumn("Nome", typeof(string)));
			myTable.Columns.Add(new DataColumn("Servidor", typeof(string)));
			myTable.Columns.Add(new DataColumn("BancoDados", typeof(string)));
			myTable.Columns.Add(new DataColumn("Usuario", typeof(string)));
			myTable.Columns.Add(new DataColumn("Senha", typeof(string)));

			ds.Tables.Add(myTable);

			return ds;
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null) { components.Dispose(); }
			}
			base.Dispose( disposing );
		}
		#endregion
		
		#region Inicialização de Componentes (Método Padrão)
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
			this.gridControl_Dados = new DevExpress.XtraGrid.GridControl();
			this.gridView_Dados = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.simpleButton_Novo = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Excluir = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Importar_Setup = new DevExpress.XtraEditors.SimpleButton();
			this.xtraOpenFileDialog_Mdb = new DevExpress.XtraEditors.XtraOpenFileDialog(this.components);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Dados)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Dados)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButton_Salvar
			// 
			this.simpleButton_Salvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton_Salvar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.simpleButton_Salvar.Appearance.Options.UseFont = true;
			this.simpleButton_Salvar.Location = new System.Drawing.Point(725, 369);
			this.simpleButton_Salvar.Name = "simpleButton_Salvar";
			this.simpleButton_Salvar.Size = new System.Drawing.Size(114, 31);
			this.simpleButton_Salvar.TabIndex = 4;
			this.simpleButton_Salvar.Text = "&Salvar e Fechar";
			// 
			// simpleButton_Fechar
			// 
			this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton_Fechar.Location = new System.Drawing.Point(845, 369);
			this.simpleButton_Fechar.Name = "simpleButton_Fechar";
			this.simpleButton_Fechar.Size = new System.Drawing.Size(88, 31);
			this.simpleButton_Fechar.TabIndex = 5;
			this.simpleButton_Fechar.Text = "&Fechar";
			// 
			// gridControl_Dados
			// 
			this.gridControl_Dados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gridControl_Dados.Location = new System.Drawing.Point(9, 8);
			this.gridControl_Dados.MainView = this.gridView_Dados;
			this.gridControl_Dados.Name = "gridControl_Dados";
			this.gridControl_Dados.Size = new System.Drawing.Size(830, 353);
			this.gridControl_Dados.TabIndex = 0;
			this.gridControl_Dados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Dados});
			// 
			// gridView_Dados
			// 
			this.gridView_Dados.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5});
			this.gridView_Dados.GridControl = this.gridControl_Dados;
			this.gridView_Dados.Name = "gridView_Dados";
			this.gridView_Dados.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			this.gridView_Dados.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			this.gridView_Dados.OptionsCustomization.AllowColumnMoving = false;
			this.gridView_Dados.OptionsCustomization.AllowGroup = false;
			this.gridView_Dados.OptionsCustomization.AllowSort = false;
			this.gridView_Dados.OptionsNavigation.AutoFocusNewRow = true;
			this.gridView_Dados.OptionsView.EnableAppearanceEvenRow = true;
			this.gridView_Dados.OptionsView.ShowAutoFilterRow = true;
			this.gridView_Dados.OptionsView.ShowGroupPanel = false;
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "Nome";
			this.gridColumn1.FieldName = "Nome";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 0;
			// 
			// gridColumn2
			// 
			this.gridColumn2.Caption = "Servidor";
			this.gridColumn2.FieldName = "Servidor";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 1;
			// 
			// gridColumn3
			// 
			this.gridColumn3.Caption = "Banco de Dados";
			this.gridColumn3.FieldName = "BancoDados";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 2;
			// 
			// gridColumn4
			// 
			this.gridColumn4.Caption = "Usuário";
			this.gridColumn4.FieldName = "Usuario";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 3;
			// 
			// gridColumn5
			// 
			this.gridColumn5.Caption = "Senha";
			this.gridColumn5.FieldName = "Senha";
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 4;
			// 
			// simpleButton_Novo
			// 
			this.simpleButton_Novo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton_Novo.Location = new System.Drawing.Point(845, 8);
			this.simpleButton_Novo.Name = "simpleButton_Novo";
			this.simpleButton_Novo.Size = new System.Drawing.Size(88, 31);
			this.simpleButton_Novo.TabIndex = 1;
			this.simpleButton_Novo.Text = "Novo";
			// 
			// simpleButton_Excluir
			// 
			this.simpleButton_Excluir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton_Excluir.Location = new System.Drawing.Point(845, 45);
			this.simpleButton_Excluir.Name = "simpleButton_Excluir";
			this.simpleButton_Excluir.Size = new System.Drawing.Size(88, 31);
			this.simpleButton_Excluir.TabIndex = 3;
			this.simpleButton_Excluir.Text = "Excluir";
			// 
			// simpleButton_Importar_Setup
			// 
			this.simpleButton_Importar_Setup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.simpleButton_Importar_Setup.Location = new System.Drawing.Point(9, 369);
			this.simpleButton_Importar_Setup.Name = "simpleButton_Importar_Setup";
			this.simpleButton_Importar_Setup.Size = new System.Drawing.Size(123, 31);
			this.simpleButton_Importar_Setup.TabIndex = 3;
			this.simpleButton_Importar_Setup.Text = "Importar SETUP.MDB";
			// 
			// xtraOpenFileDialog_Mdb
			// 
			this.xtraOpenFileDialog_Mdb.FileName = "SETUP.MDB";
			this.xtraOpenFileDialog_Mdb.Filter = "Arquivo de Setup do ValnoTra.";
			// 
			// frmEditar_Conexoes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(940, 406);
			this.ControlBox = false;
			this.Controls.Add(this.gridControl_Dados);
			this.Controls.Add(this.simpleButton_Importar_Setup);
			this.Controls.Add(this.simpleButton_Excluir);
			this.Controls.Add(this.simpleButton_Novo);
			this.Controls.Add(this.simpleButton_Fechar);
			this.Controls.Add(this.simpleButton_Salvar);
			this.Name = "frmEditar_Conexoes";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Editar Conexões";
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Dados)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Dados)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		
	}
}
