/*
 * Maintains the links between work centres and equipment or resources. On load, the form attaches
 * its event handlers and fills two search lookups from SQL queries. Choosing a centre reloads a
 * read-only grid of the equipment linked to it through a stored procedure. Adicionar creates a
 * link after checking that it does not already exist, and Remover deletes the focused link after
 * the user confirms; both then reload the grid. The enabled state of the two buttons follows the
 * lookup values and the focused grid row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Objetos;
using CALTARIX.Winforms;
using DevExpress.XtraBars;
using static BriveVan.Util;

namespace BriveVan.Cadastros.Producao
{
	public partial class frmCentro_Trabalho_Recurso : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		//-------------------------------------------------------------------------------------------------
		//  CONSTRUTORES
		//-------------------------------------------------------------------------------------------------

		public frmCentro_Trabalho_Recurso()
		{
			InitializeComponent();
		}

		private void frmDefeitos_Area_Fabril_Load( object sender, EventArgs e )
		{
			// Posiciona à esquerda e cabeçalho da tela
			this.Top  = 0;
			this.Left = 0;

			// Vincula os eventos aos controles
			this.barButtonItem_Fechar.ItemClick             += new ItemClickEventHandler ( this.barButtonItem_Fechar_ItemClick                 );
			// Both lookups share one handler, so changing either one reloads the grid for the
			// current centre and re-evaluates whether Adicionar can be enabled.
			this.searchLookUpEdit_Centro.EditValueChanged   += new EventHandler          ( this.searchLookUpEdit_EditValueChanged              );
			this.searchLookUpEdit_Equipamento.EditValueChanged += new EventHandler          ( this.searchLookUpEdit_EditValueChanged              );
			this.simpleButton_Adicionar.Click               += new EventHandler          ( this.simpleButton_Adicionar_Click                   );
			this.simpleButton_Remover.Click                 += new EventHandler          ( this.simpleButton_Remover_Click                     );
			this.gridView_Equipamento.FocusedRowChanged        += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler ( this.gridView_Equipamentos_FocusedRowChanged );

			Inicializar_Componentes();
		}

		private void simpleButton_Remover_Click( object sender, EventArgs e )
		{
			string sArfab_id = string.Empty;
			string sNcon_pkey = string.Empty;

			// An exception while reading either key, such as ToString on a null centre EditValue,
			// ends the removal silently with nothing changed.
			try
			{
				sArfab_id = this.searchLookUpEdit_Centro.EditValue.ToString();
				sNcon_pkey = this.gridView_Equipamento.GetRowCellValue( this.gridView_Equipamento.FocusedRowHandle, "ouqu_pkey" ).ToString();
			}
			catch
			{
				return ;
			}

			if ( Util.Mensagem.Exibir_Pergunta_Sim_Nao( "Confirma remoção deste Equipamento ou Recurso deste Centro de Trabalho?" ) == System.Windows.Forms.DialogResult.No )
				return ;

			BriveVan.Objetos.clsCentro_Trabalho objArea_Fabril = new BriveVan.Objetos.clsCentro_Trabalho( Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao );
			// The equipment object is built without a session and only carries the ID that the
			// centre object uses to identify the link.
			BriveVan.Objetos.clsEquipamento     objArea        = new BriveVan.Objetos.clsEquipamento( (BriveVan.Objetos.clsSessao) null );

			objArea.ID = sNcon_pkey;
			objArea_Fabril.ID = sArfab_id;

			objArea_Fabril.Remover_Equipamento( objArea );

			// The grid is reloaded from the database, so the removed row disappears only once the
			// stored data reflects the removal.
			Carregar_Grid( sArfab_id );

			objArea_Fabril = null;
		}

		private void gridView_Equipamentos_FocusedRowChanged( object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e )
		{
			// A negative row handle means no data row has focus, for example when the grid is
			// empty, so Remover is disabled.
			if ( e.FocusedRowHandle >= 0 )
			{
				this.simpleButton_Remover.Enabled = true;
			}
			else
			{
				this.simpleButton_Remover.Enabled = false;
			}
		}

		private void simpleButton_Adicionar_Click( object sender, EventArgs e )
		{
			// Adicionar is only enabled while both lookups hold values, and the ToString calls
			// depend on that; a false result means the pair already exists.
			if ( ! Adicionar_Equipamento( this.searchLookUpEdit_Centro.EditValue.ToString(), this.searchLookUpEdit_Equipamento.EditValue.ToString() ) )
			{
				Util.Mensagem.Exibir_Aviso( "Esse Equipamento ou Recurso já foi relacionado neste Centro de Trabalho." );
			}
			else
			{
				Carregar_Grid( this.searchLookUpEdit_Centro.EditValue.ToString() );
			}
		}

		private void searchLookUpEdit_EditValueChanged( object sender, EventArgs e )
		{
			// With no centre selected, the grid is unbound and adding stays disabled, whatever the
			// equipment lookup holds.
			if ( this.searchLookUpEdit_Centro.EditValue != null )
			{
				Carregar_Grid( this.searchLookUpEdit_Centro.EditValue.ToString() );

				if ( this.searchLookUpEdit_Equipamento.EditValue != null )
					this.simpleButton_Adicionar.Enabled = true;
				else
					this.simpleButton_Adicionar.Enabled = false;
			}
			else
			{
				this.gridControl_Equipamento.DataSource = null;
				this.simpleButton_Adicionar.Enabled = false;
			}
		}

		private void barButtonItem_Fechar_ItemClick( object sender, ItemClickEventArgs e )
		{
			this.Close();
		}

		private void Inicializar_Componentes()
		{
			// A single connection serves both lookup queries and is closed after both tables have
			// been loaded.
			CALTARIX.ConexaoSqlClient clConexao = new ConexaoSqlClient( Util.Logon.String_Conexao );
			System.Data.DataSet  dsDados = new DataSet();

			string sSql = "SELECT centr_id, (centr_codigo + ' - ' + centr_nome) AS Centro FROM Centros_de_Trabalho ORDER BY centr_codigo";
			dsDados = clConexao.Carregar_DataSet( sSql );

			// Nenhum item selecionado
			this.searchLookUpEdit_Centro.Properties.NullText = "[Nenhum Centro Selecionado]";
			this.searchLookUpEdit_Centro.Properties.ShowClearButton = false;

			// Carrega os Centros de Trabalho
			this.searchLookUpEdit_Centro.Properties.DisplayMember = "Centro";
			// The centre lookup stores centr_id as its value and displays the code and name joined
			// by " - ", which is also the column the search view shows.
			this.searchLookUpEdit_Centro.Properties.ValueMember = "centr_id";
			this.searchLookUpEdit_Centro.Properties.DataSource = dsDados.Tables[0];

			sSql = "SELECT ouqu_pkey, (ouqu_code + ' - ' + ouqu_desc) AS Equipamento FROM Our_Equipments ORDER BY ouqu_code";
			dsDados = clConexao.Carregar_DataSet( sSql );

			// Nenhum item selecionado
			this.searchLookUpEdit_Equipamento.Properties.NullText = "[Nenhum Equipamento ou Recurso Selecionado]";
			this.searchLookUpEdit_Equipamento.Properties.ShowClearButton = false;

			// Carrega os Equipamentos
			this.searchLookUpEdit_Equipamento.Properties.DisplayMember = "Equipamento";
			// The equipment value is ouqu_pkey, the same field the grid's hidden column holds, so
			// Remover and Adicionar use keys of the same kind.
			this.searchLookUpEdit_Equipamento.Properties.ValueMember = "ouqu_pkey";
			this.searchLookUpEdit_Equipamento.Properties.DataSource = dsDados.Tables[0];

			dsDados.Dispose();
			clConexao.Fechar();

			// Define botões não habilitados
			this.simpleButton_Adicionar.Enabled = false;
			// Both buttons start disabled; the EditValueChanged and FocusedRowChanged handlers
			// enable them later.
			this.simpleButton_Remover.Enabled = false;

			// Somente leitura
			this.gridView_Equipamento.OptionsBehavior.Editable = false;  

			this.ribbon_Defeitos.Images      = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
			this.ribbon_Defeitos.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

			this.barButtonItem_Fechar.ImageIndex      = 2;
			this.barButtonItem_Fechar.LargeImageIndex = 2;

			this.simpleButton_Adicionar.Image   = CALTARIX.Resources.Icones_16.Adicionar;
			this.simpleButton_Remover.Image     = CALTARIX.Resources.Icones_16.Remover;
		}

		private void Carregar_Grid( string sOuqu_centr_id )
		{
			CALTARIX.ConexaoSqlClient clConexao = new ConexaoSqlClient( Util.Logon.String_Conexao );

			Stored_Procedure spMetodo = new Stored_Procedure( "sp_frmCentro_Trabalho_Recurso_Carregar_Grid" );

			// The centre key arrives as text from the lookup but is sent as an Int parameter, so
			// it has to be numeric text.
			spMetodo.Adicionar_Parametro( "@ouqu_centr_id", SqlDbType.Int,  sOuqu_centr_id, false );
			clConexao.Carregar_Stored_Procedure( spMetodo, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.retDataSet );

			// The result's first table must provide the Equipamento and ouqu_pkey fields that the
			// grid columns and simpleButton_Remover_Click read.
			this.gridControl_Equipamento.DataSource = spMetodo.Retorno_DataSet.Tables[0];

			clConexao.Fechar();
		}

		private bool Adicionar_Equipamento( string sArfab_ID, string sNcon_Pkey )
		{
			BriveVan.Objetos.clsCentro_Trabalho objArea_Fabril = new BriveVan.Objetos.clsCentro_Trabalho( Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao );
			BriveVan.Objetos.clsEquipamento     objArea        = new BriveVan.Objetos.clsEquipamento( (BriveVan.Objetos.clsSessao) null );

			bool retorno = false;

			objArea.ID        = sNcon_Pkey;
			objArea_Fabril.ID = sArfab_ID;

			// Existing links are checked first, so a duplicate pair is never written and the
			// caller receives false and shows the warning.
			if ( ! objArea_Fabril.Existe_Equipamento_Relacionado( objArea ) )
			{
				objArea_Fabril.Relacionar_Equipamento( objArea );
				retorno = true;
			}
			else
			{
				retorno = false;
			}

			objArea_Fabril = null;

			return retorno;
		}
	}
}
