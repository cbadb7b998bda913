using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Componentes.Util;
using BriveVan.Componentes.CALTARIXPersistencia;

namespace BriveVan.Componentes.Filtros
{
	/// <summary>
	/// Classe CALTARIXFiltro_Pedido_Venda_Persistencia_Single
	/// </summary>
	public class CALTARIXFiltro_Pedido_Venda_Persistencia_Single : UserControl
	{
		#region Propriedades
		/// <summary>
		///     Expõe o controle interno CALTARIXPersistencia_Single
		/// </summary>
		public CALTARIXPersistencia_Single CALTARIX_Controle_CALTARIXPersistencia_Single => this.CALTARIXPersistencia_Single_Pedido_Venda;

		/// <summary>
		///     Retorna ou fixa a chave primaria do Pedido de Venda relacionado ao objeto
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public String CALTARIX_Pedido_Venda_ID
		{
			// In the designer this always gives an empty string. Otherwise it returns the inner
			// control's key, which is the Guid text of the order.
			get { if (DesignTimeHelper.IsInDesignMode(this) == true) return String.Empty; else return this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_Chave_Primaria; }
			set
			{
				if (DesignTimeHelper.IsInDesignMode(this) == true) return;
				Guid gidPedido;
				// Null, empty or non-Guid text empties code, description and key without querying
				// the database.
				if (!Guid.TryParse(value, out gidPedido))
				{
					this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_Carregar(String.Empty, String.Empty, String.Empty);
					return;
				}
				// The lookup is by key only, so CALTARIX_Filial_ID does not restrict it. A null
				// result (error) or an empty table clears the control.
				var objPedido = this._Procurar(gidPedido, string.Empty);
				if (objPedido != null && objPedido.Rows.Count > 0)
					this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_Carregar(objPedido.Rows[0]["selo_docu_numb"].ToString(), _Descricao(objPedido.Rows[0]), objPedido.Rows[0]["selo_pkey"].ToString());
				else
					this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_Limpar();
			}
		}

		/// <summary>
		/// Retorna se o controle foi carregado ou não
		/// </summary>
		public Boolean CALTARIX_Carregado => this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_Carregado;

		/// <summary>
		///     Indica se o controle está em modo leitura somente ou em modo de edição
		/// </summary>
		public Boolean CALTARIX_ReadOnly
		{
			get => this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_ReadOnly;
			set { this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_ReadOnly = value; }
		}

		/// <summary>
		/// Indica a filial à qual o SearchLookUp deve ficar restrito
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public String CALTARIX_Filial_ID { get; set; } = string.Empty;
		#endregion Propriedades

		#region Campos
		/// <summary>
		/// Controle interno de persistência
		/// </summary>
		private CALTARIXPersistencia_Single CALTARIXPersistencia_Single_Pedido_Venda;

		/// <summary>
		/// Componentes do designer
		/// </summary>
		private IContainer components = null;
		#endregion Campos

		#region Construtores
		/// <summary>
		///     Construtor padrão
		/// </summary>
		public CALTARIXFiltro_Pedido_Venda_Persistencia_Single()
		{
			this.InitializeComponent();
			this.Inicializar_Componentes();
			this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_Procurar += this.CALTARIXPersistencia_Single_Pedido_Venda_CALTARIX_Procurar;
		}
		#endregion Construtores

		#region Métodos
		#region Métodos Privados
		/// <summary>
		/// Procurar evento
		/// </summary>
		private void CALTARIXPersistencia_Single_Pedido_Venda_CALTARIX_Procurar(object sender, CALTARIXPesistencia_Single_ProcurarEventArgs e)
		{
			DataRow drPedidoEncontrado = null;
			// Tecla ENTER
			if (e.Origem_Solicitacao == CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
			{
				// All-digit input is left-padded with zeros to tamanhoNumero, so "123" becomes
				// "0000000123". Input with other characters is searched as typed, and
				// whitespace-only input is skipped.
				var strNumero = e.Codigo.Trim();
				if (System.Text.RegularExpressions.Regex.IsMatch(strNumero, @"^\d+$"))
					strNumero = strNumero.PadLeft(tamanhoNumero, '0');
				if (!strNumero.IsNullOrWhiteSpace())
				{
					// A null table means an error that has already been reported, so no "not
					// found" warning follows.
					var objPedidoTabela = this._Procurar(null, strNumero); // _Procurar retorna null em caso de erro
					// One match is used directly. Several matches open the search dialog
					// pre-filled with the number. No match warns the user and names the branch
					// (filial) if one is set.
					if (objPedidoTabela != null && objPedidoTabela.Rows.Count == 1)
						drPedidoEncontrado = objPedidoTabela.Rows[0];
					else if (objPedidoTabela != null && objPedidoTabela.Rows.Count > 1)
						drPedidoEncontrado = this._Exibir_Busca(strNumero);
					else if (objPedidoTabela != null)
						GlobalUtil.Mensagem.Exibir_Aviso("Pedido de venda " + strNumero + " não encontrado" + (!this.CALTARIX_Filial_ID.IsNullOrWhiteSpace() ? " na filial " + this.CALTARIX_Filial_ID : string.Empty) + ".");
				}
			}
			// Tecla [F3]
			else if (e.Origem_Solicitacao == CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
			{
				// F3 always opens the dialog with no number filter.
				drPedidoEncontrado = this._Exibir_Busca(string.Empty);
			}
			// Preencher os dados do pedido encontrado
			if (drPedidoEncontrado != null)
			{
				// selo_pkey becomes the key and selo_docu_numb the visible code.
				e.Chave_Primaria = drPedidoEncontrado["selo_pkey"].ToString();
				e.Codigo = drPedidoEncontrado["selo_docu_numb"].ToString();
				e.Descricao = _Descricao(drPedidoEncontrado);
			}
			else
			{
				// Se não, limpar
				this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_Limpar();
			}
		}

		/// <summary>
		/// This value also sets CALTARIX_Codigo_MaxLength in InitializeComponent, so the padding
		/// width and the input limit stay equal.
		/// </summary>
		private const int tamanhoNumero = 10;

		/// <summary>
		/// This returns the trimmed customer alias. A missing or blank alias gets a fixed
		/// placeholder.
		/// </summary>
		private static string _Descricao(DataRow drPedido)
		{
			var strAlias = drPedido["cust_alia"].ToString().Trim();
			return !strAlias.IsNullOrWhiteSpace() ? strAlias : "(pedido sem cliente)";
		}

		/// <summary>
		/// Exibe a busca para encontrar um Pedido de Venda e retorna a linha do pedido escolhido
		/// </summary>
		private DataRow _Exibir_Busca(String sNumero)
		{
			Guid gPedido;
			var frm = new CALTARIXFormularios.CALTARIXFormularios();
			// A cancelled dialog or an empty Guid gives null. The chosen order is queried again by
			// key to get a full row.
			if (!frm.CALTARIX_Exibir_Buscar_Pedido_Venda(out gPedido, this.CALTARIX_Filial_ID, sNumero) || gPedido == Guid.Empty) return null;
			// Buscar os dados na tabela
			var objPedido = this._Procurar(gPedido, string.Empty);
			return (objPedido == null || objPedido.Rows.Count <= 0) ? null : objPedido.Rows[0];
		}

		/// <summary>
		/// "Procura" (localiza) o Pedido de Venda no DBS
		/// </summary>
		/// <param name="gChave">Chave do Pedido de Venda</param>
		/// <param name="sNumero">Número do Pedido de Venda</param>
		private DataTable _Procurar(Guid? gChave, String sNumero)
		{
			ConexaoSqlClient objConexao = null;
			try
			{
				// Criar conexão de banco de dados
				objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
				// Criar stored procedure
				var objStoredProcedure = new Stored_Procedure("sp_CALTARIXFiltro_Pedido_Venda_Carregar");
				// A key search sends only @selo_pkey. A number search sends the number and the
				// branch (filial), which is empty when none is set.
				if (gChave != null)
					objStoredProcedure.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, gChave.Value);
				else
				{
					objStoredProcedure.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, sNumero);
					objStoredProcedure.Adicionar_Parametro("@selo_site", SqlDbType.Char, this.CALTARIX_Filial_ID);
				}
				objConexao.Carregar_Stored_Procedure(objStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
				// Only the first result table is used.
				return objStoredProcedure.Retorno_DataSet.Tables[0];
			}
			catch (Exception ex)
			{
				// The error is reported here and null is returned, which callers tell apart from
				// an empty table.
				GlobalUtil.Erros.Processar_Erro(ex);
				return null;
			}
			finally
			{
				// Fechar conexão de banco de dados
				if (objConexao is null == false)
				{
					if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
				}
			}
		}

		/// <summary>
		///     Inicializar propriedades do controle
		/// </summary>
		private void Inicializar_Componentes()
		{
			// This overrides the designer's CALTARIX_Auto_Tab = true, so it must run after
			// InitializeComponent.
			this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_Auto_Tab = false;
			this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_Permitir_F3 = true;
			// Os Pedido de Venda do DBS não têm 10 caracteres, mas sim 26, usando somente os 10 no nosso caso
			// O autocompletar zeros tem de ficar desativado, ou o sistema irá procurar o Pedido de Venda com o
			// número requisitado dos 26 possíveis no DBS, o que não vai encontrar nada
			this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_Completar_Zeros = false;
		}

		/// <summary>
		///     Liberar os recursos utilizados
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		///     Inicializar os componentes do designer
		/// </summary>
		private void InitializeComponent()
		{
			this.CALTARIXPersistencia_Single_Pedido_Venda = new CALTARIXPersistencia_Single();
			this.SuspendLayout();
			// 
			// CALTARIXPersistencia_Single_Pedido_Venda
			// 
			this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_Auto_Tab = true;
			this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_Chave_Primaria = "";
			this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_Codigo = "";
			this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_Codigo_MaxLength = tamanhoNumero;
			this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_Codigo_Size = 11;
			this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_Completar_Zeros = false;
			this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_Descricao = "";
			this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_Permitir_F3 = true;
			this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_ReadOnly = false;
			this.CALTARIXPersistencia_Single_Pedido_Venda.Dock = DockStyle.Fill;
			this.CALTARIXPersistencia_Single_Pedido_Venda.Location = new Point(0, 0);
			this.CALTARIXPersistencia_Single_Pedido_Venda.Name = "CALTARIXPersistencia_Single_Pedido_Venda";
			this.CALTARIXPersistencia_Single_Pedido_Venda.Size = new Size(558, 25);
			this.CALTARIXPersistencia_Single_Pedido_Venda.TabIndex = 0;
			// 
			// CALTARIXFiltro_Pedido_Venda_Persistencia_Single
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.CALTARIXPersistencia_Single_Pedido_Venda);
			this.Name = "CALTARIXFiltro_Pedido_Venda_Persistencia_Single";
			this.Size = new Size(558, 25);
			this.ResumeLayout(false);
		}
		#endregion Métodos Privados

		#region Métodos Públicos
		/// <summary>
		///     Método para limpar os campos do filtro
		/// </summary>
		public void Limpar()
		{
			this.CALTARIXPersistencia_Single_Pedido_Venda.CALTARIX_Limpar();
		}
		#endregion Métodos Públicos
		#endregion Métodos
	}
}
