using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Transactions;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
	/// <summary>
    /// Classe Apontamento
    /// </summary>
	public class clsApontamento : ClasseBase
	{
		/// <summary>
        /// Retonar data e hora que o registro foi incluido
        /// </summary>
        public DateTime Data_Registro { get; internal set; } = DateTime.MinValue;

		/// <summary>
        /// Data/hora do lançando do apontamento
        /// </summary>
        public DateTime Data_Apotamento { get; set; } = DateTime.MinValue;

		/// <summary>
        /// Retonar ID do apontamento
        /// </summary>
        public String ID { get; set; } = string.Empty;

		private string myProd_Fkey = string.Empty;
		private clsProduto myProduto = null;
		/// <summary>
        /// Retorna Produto desta Apontamento
        /// </summary>
        public clsProduto Produto
		{
			// Lazy load: the product is only read when first asked for and a key is known. On an
			// open connection the shared connection is reused; otherwise the child object gets its
			// own connection from the connection string and closes it after loading, so no
			// connection is left open.
			get
			{
				// An empty key means no product is linked and the getter returns null.
				if (myProduto == null && myProd_Fkey != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myProduto = new clsProduto(mySessao, myConexao);
						myProduto.Pkey = myProd_Fkey;
						myProduto.Carregar();
					}
					else
					{
						myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
						myProduto.Pkey = myProd_Fkey;
						myProduto.Carregar();
						myProduto.Conexao.Fechar();
					}
				}

				return myProduto;
			}
			// Setting the object also sets the key that Inserir sends, and setting null clears the
			// key so the column is saved as NULL.
			set
			{
				myProduto = value;

				if (value != null)
					myProd_Fkey = myProduto.Pkey;
				else
					myProd_Fkey = string.Empty;
			}
		}

		private string myPrmd_Prom_Fkey = string.Empty;
		private clsOrdem_Producao_Programacao myOrdem_Producao_Programacao = null;
		/// <summary>
        /// Retorna ID da Ordem de Producao Programada. Caso seja null o fluxo foi ignorado.
        /// </summary>
        public String Ordem_Producao_Programacao_ID => myPrmd_Prom_Fkey;
		/// <summary>
        /// Retorna Ordem de Producao Programada desta Apontamento
        /// </summary>
        public clsOrdem_Producao_Programacao Ordem_Producao_Programacao
		{
			get
			{
				if (myOrdem_Producao_Programacao == null && myPrmd_Prom_Fkey != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao);
						myOrdem_Producao_Programacao.Pkey = myPrmd_Prom_Fkey;
						myOrdem_Producao_Programacao.Carregar();
					}
					else
					{
						myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao.String_Conexao);
						myOrdem_Producao_Programacao.Pkey = myPrmd_Prom_Fkey;
						myOrdem_Producao_Programacao.Carregar();
						myOrdem_Producao_Programacao.Conexao.Fechar();
					}
				}

				return myOrdem_Producao_Programacao;
			}
			set
			{
				myOrdem_Producao_Programacao = value;

				if (value != null)
					myPrmd_Prom_Fkey = myOrdem_Producao_Programacao.Pkey;
				else
					myPrmd_Prom_Fkey = string.Empty;
			}
		}

		/// <summary>
		/// int.MinValue marks an entry with no production order; it is sent as NULL and read back
		/// from NULL as the same marker.
		/// </summary>
		private int myPrmd_pror_id = int.MinValue;
		private clsOrdem_Producao myOrdem_Producao = null;
		/// <summary>
        /// Retorna ID da Ordem Producao. Caso seja null o fluxo foi ignorado.
        /// </summary>
        public Int32 Ordem_Producao_ID => myPrmd_pror_id;
		/// <summary>
		/// Retorna Ordem de Producao desta Apontamento
		/// </summary>
		public clsOrdem_Producao Ordem_Producao
		{
			get
			{
				// The order is looked up by its numeric ID rather than by a string key, so the
				// marker value, not an empty string, means nothing is linked.
				if (myOrdem_Producao == null && myPrmd_pror_id != int.MinValue)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao);
						myOrdem_Producao.ID = myPrmd_pror_id;
						myOrdem_Producao.Carregar();
					}
					else
					{
						myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao.String_Conexao);
						myOrdem_Producao.ID = myPrmd_pror_id;
						myOrdem_Producao.Carregar();
						myOrdem_Producao.Conexao.Fechar();
					}
				}

				return myOrdem_Producao;
			}
			set
			{
				myOrdem_Producao = value;

				if (value != null)
					myPrmd_pror_id = myOrdem_Producao.ID;
				else
					myPrmd_pror_id = int.MinValue;
			}
		}

		private string myTcpr_Fkey = string.Empty;
		private clsOperadores myOperador = null;
		/// <summary>
        /// Retorna Operador/Funcionario desta Apontamento
        /// </summary>
        public clsOperadores Operador
		{
			get
			{
				if (myOperador == null && myTcpr_Fkey != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myOperador = new clsOperadores(mySessao, myConexao);
						myOperador.ID = myTcpr_Fkey;
						myOperador.Carregar();
					}
					else
					{
						myOperador = new clsOperadores(mySessao, myConexao.String_Conexao);
						myOperador.ID = myTcpr_Fkey;
						myOperador.Carregar();
						myOperador.Conexao.Fechar();
					}
				}

				return myOperador;
			}
			set
			{
				myOperador = value;

				if (value != null)
					myTcpr_Fkey = myOperador.ID;
				else
					myTcpr_Fkey = string.Empty;
			}
		}

		private string myOuqu_Fkey = string.Empty;
		private clsEquipamento myEquipamento = null;
		/// <summary>
        /// Retorna Equipamento desta Apontamento
        /// </summary>
        public clsEquipamento Equipamento
		{
			get
			{
				if (myEquipamento == null && myOuqu_Fkey != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myEquipamento = new clsEquipamento(mySessao, myConexao);
                        myEquipamento.ID = myOuqu_Fkey;
						myEquipamento.Carregar();
					}
					else
					{
						myEquipamento = new clsEquipamento(mySessao, myConexao.String_Conexao);
                        myEquipamento.ID = myOuqu_Fkey;
						myEquipamento.Carregar();
						myEquipamento.Conexao.Fechar();
					}
				}

				return myEquipamento;
			}
			set
			{
				myEquipamento = value;
                myOuqu_Fkey = value != null ? myEquipamento.ID : string.Empty;
			}
		}

		/// <summary>
        /// Retornar ou informar codigo do atividade a ser apontada.
        /// </summary>
        public string Codigo_Atividade_Rota { get; set; } = string.Empty;

		private string myOper_Fkey = string.Empty;
		private clsOperacao_Fabril myOperacao_Fabril = null;
		/// <summary>
        /// Retorna Atividade desta Apontamento
        /// </summary>
        public clsOperacao_Fabril Operacao_Fabril
		{
			get
			{
				if (myOperacao_Fabril == null && myOper_Fkey != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myOperacao_Fabril = new clsOperacao_Fabril(mySessao, myConexao);
						myOperacao_Fabril.Pkey = myOper_Fkey;
						myOperacao_Fabril.Carregar();
					}
					else
					{
						myOperacao_Fabril = new clsOperacao_Fabril(mySessao, myConexao.String_Conexao);
						myOperacao_Fabril.Pkey = myOper_Fkey;
						myOperacao_Fabril.Carregar();
						myOperacao_Fabril.Conexao.Fechar();
					}
				}

				return myOperacao_Fabril;
			}
			set
			{
				myOperacao_Fabril = value;
				myOper_Fkey = value != null ? myOperacao_Fabril.Pkey : string.Empty;
			}
		}

		/// <summary>
        /// Retornar ou informar tempo padrao decorrido em segundos.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myTempo_Producao_Padrao = 0;

		/// <summary>
        /// Retornar ou informar tempo de produtivo decorrido em segundos.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myTempo_Producao = 0;

		/// <summary>
        /// Retornar ou informar tempo de setup decorrido em segundos.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myTempo_Setup = 0;

		/// <summary>
        /// Retornar ou informar código de barra da rota de origem.
        /// </summary>
        public string Codigo_Barra_Rota_de_Origem { get; set; } = string.Empty;

		/// <summary>
        /// Retornar ou informar se foi concluido.
        /// </summary>
        public bool Concluido { get; set; } = false;

		/// <summary>
        /// Retornar ou informar Quantdade de produção informada apontamento.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myQuantidade = 0;

		/// <summary>
        /// Retornar ou informar tempo de retrabalho decorrente em segundos.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myTempo_Retrabalho = 0;

		/// <summary>
        /// Retornar ou informar sequencia de fabricação da produção informada apontamento.
        /// </summary>
        public int Sequencia_Rota { get; set; } = 0;

		/// <summary>
        /// Retornar ou informar tempo não produtivo (sem operador e o equipamento está desligado) decorrente em segundos.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myTempo_Nao_Produtivo = 0;

		private string myPrmd_osin_id = string.Empty;
		private clsOS_Interna myOs_Interna = null;
		/// <summary>
        /// Retorna ID do OS interna com qual o produto está sendo produzido.
        /// </summary>
        public String OS_Interna_ID { get { return myPrmd_osin_id; } }
		/// <summary>
        /// Retorna Ordem de produção para ser utilizada como campo de pesquisa.
        /// </summary>
        public clsOS_Interna OS_Interna
		{
			get
			{
				if (myOs_Interna == null && myPrmd_osin_id != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myOs_Interna = new clsOS_Interna(mySessao, myConexao);
						myOs_Interna.ID = myPrmd_osin_id;
						myOs_Interna.Carregar();
					}
					else
					{
						myOs_Interna = new clsOS_Interna(mySessao, myConexao.String_Conexao);
						myOs_Interna.ID = myPrmd_osin_id;
						myOs_Interna.Carregar();
						myOs_Interna.Conexao.Fechar();
					}
				}

				return myOs_Interna;
			}
			set
			{
				myOs_Interna = value;
				myPrmd_osin_id = value != null ? myOs_Interna.ID : string.Empty;
			}
		}

		/// <summary>
        /// Retornar ou informar tempo decorrido em segundos. Qualquer alteração nos tempos of myTempo_Retrabalho myTempo_Reproducao myTempo_Nao_Produtivo myTempo_Produtivo myTempo_Setup apenas esta propedade será atualizada. A classe de Detalhe que apontamento que irá totalizar estes tempos para reateribuito aqui novamente no apontamento.
        /// </summary>
        public decimal Tempo_Producao_Padrao { get => myTempo_Producao_Padrao; set => myTempo_Producao_Padrao = value; }

		/// <summary>
        /// Retornar ou informar tempo decorrido em segundos. Qualquer alteração nos tempos of myTempo_Retrabalho myTempo_Reproducao myTempo_Nao_Produtivo myTempo_Produtivo myTempo_Setup apenas esta propedade será atualizada. A classe de Detalhe que apontamento que irá totalizar estes tempos para reateribuito aqui novamente no apontamento.
        /// </summary>
        public decimal Tempo_Producao { get => myTempo_Producao; set => myTempo_Producao = value; }

		/// <summary>
        /// Retornar ou informar tempo decorrido em segundos. Qualquer alteração nos tempos of myTempo_Retrabalho myTempo_Reproducao myTempo_Nao_Produtivo myTempo_Produtivo myTempo_Setup apenas esta propedade será atualizada. A classe de Detalhe que apontamento que irá totalizar estes tempos para reateribuito aqui novamente no apontamento.
        /// </summary>
        public decimal Tempo_Setup { get => myTempo_Setup; set => myTempo_Setup = value; }

		/// <summary>
        /// Retornar ou informar Quantdade de produção informada apontamento.
        /// </summary>
        public decimal Quantidade { get => myQuantidade; set => myQuantidade = value; }

		/// <summary>
        /// Retornar ou informar tempo decorrido em segundos. Qualquer alteração nos tempos of myTempo_Retrabalho myTempo_Reproducao myTempo_Nao_Produtivo myTempo_Produtivo myTempo_Setup apenas esta propedade será atualizada. A classe de Detalhe que apontamento que irá totalizar estes tempos para reateribuito aqui novamente no apontamento.
        /// </summary>
        public decimal Tempo_Retrabalho { get => myTempo_Retrabalho; set => myTempo_Retrabalho = value; }

		/// <summary>
        /// Retornar ou informar tempo não produtivo (sem operador e o equipamento está desligado) decorrente em segundos.
        /// </summary>
        public decimal Tempo_Nao_Produtivo { get => myTempo_Nao_Produtivo; set => myTempo_Nao_Produtivo = value; }

		/// <summary>
        /// Retornar ou informar detalhe do apontamento.
        /// </summary>
        private List<clsApontamento_Detalhe> myApontamento_Detalhe = new List<clsApontamento_Detalhe>();
		/// <summary>
        /// Retornar detalhe do apontamento.
        /// </summary>
        public List<clsApontamento_Detalhe> Apontamento_Detalhe
		{
			// Details are loaded on first access. An entry whose details list is empty will query
			// the database again on every access.
			get
			{
				if (myApontamento_Detalhe.Count == 0)
					Carregar_Apontamento_Detalhes();

				return myApontamento_Detalhe;
			}
		}

		/// <summary>
        /// Retornar ou informar se equipamento foi parado neste apontamento
        /// </summary>
        public bool Equipamento_Parado { get; set; } = false;

		/// <summary>
        /// Construtor padrão da classe
        /// </summary>
        /// <param name="objSessao">Sessão atual do portal</param>
        public clsApontamento(clsSessao objSessao) : base(objSessao)
		{
		}

		/// <summary>
        /// Construtor padrão da classe
        /// </summary>
        /// <param name="objSessao">Sessão atual do portal</param>
        /// <param name="sString_Conexao">stringo de conexão utilizado</param>
        public clsApontamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}

		/// <summary>
        /// Construtor padrão da classe
        /// </summary>
        /// <param name="objSessao">Sessão atual do portal/</param>
        /// <param name="objConexao">Conexão utilizada pelo portal</param>
        public clsApontamento(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}

        private void Salvar()
		{
		}

		/// <summary>
        /// Incluir registro atual na base de dados
        /// </summary>
        /// <param name="Lancamento_Automatizado">Informar se é lançamento automatizado</param>
        public void Inserir(bool Lancamento_Automatizado = false)
		{
			// Every optional key and text field is sent as DBNull when empty, so the stored row
			// keeps NULL rather than an empty string.
			CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsApontamento_Inserir");

			// The new row's key is returned through this output parameter and becomes ID after the
			// call.
			objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);

			objStored.Adicionar_Parametro("@prmd_apon_date", SqlDbType.DateTime, Data_Apotamento, false);

			if (myProd_Fkey != string.Empty)
				objStored.Adicionar_Parametro("@prmd_prod_fkey", SqlDbType.Char, myProd_Fkey);
			else
				objStored.Adicionar_Parametro("@prmd_prod_fkey", SqlDbType.Char, DBNull.Value);
			if (myPrmd_Prom_Fkey != string.Empty)
				objStored.Adicionar_Parametro("@prmd_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPrmd_Prom_Fkey));
			else
				objStored.Adicionar_Parametro("@prmd_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
			if (myTcpr_Fkey != string.Empty)
				objStored.Adicionar_Parametro("@prmd_tcpr_fkey", SqlDbType.Char, myTcpr_Fkey);
			else
				objStored.Adicionar_Parametro("@prmd_tcpr_fkey", SqlDbType.Char, DBNull.Value);
			if (myOuqu_Fkey != string.Empty)
				objStored.Adicionar_Parametro("@prmd_ouqu_fkey", SqlDbType.Char, myOuqu_Fkey);
			else
				objStored.Adicionar_Parametro("@prmd_ouqu_fkey", SqlDbType.Char, DBNull.Value);
			if (myOper_Fkey != string.Empty)
				objStored.Adicionar_Parametro("@prmd_oper_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOper_Fkey));
			else
				objStored.Adicionar_Parametro("@prmd_oper_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
			if (Codigo_Atividade_Rota != string.Empty)
				objStored.Adicionar_Parametro("@prmd_oper_code", SqlDbType.Int, Convert.ToInt32(Codigo_Atividade_Rota));
			else
				objStored.Adicionar_Parametro("@prmd_oper_code", SqlDbType.Int, DBNull.Value);
			objStored.Adicionar_Parametro("@prmd_tempo_producao_padrao", SqlDbType.Decimal, Tempo_Producao_Padrao);
			objStored.Adicionar_Parametro("@prmd_tempo_producao", SqlDbType.Decimal, Tempo_Producao);
			objStored.Adicionar_Parametro("@prmd_tempo_setup", SqlDbType.Decimal, Tempo_Setup);
			if (Codigo_Barra_Rota_de_Origem != string.Empty)
				objStored.Adicionar_Parametro("@prmd_id", SqlDbType.VarChar, Codigo_Barra_Rota_de_Origem);
			else
				objStored.Adicionar_Parametro("@prmd_id", SqlDbType.VarChar, DBNull.Value);
			objStored.Adicionar_Parametro("@prmd_concluido", SqlDbType.Bit, Convert.ToBoolean(Concluido));
			objStored.Adicionar_Parametro("@prmd_qtde", SqlDbType.Decimal, Quantidade);
			objStored.Adicionar_Parametro("@prmd_tempo_retrabalho", SqlDbType.Decimal, Tempo_Retrabalho);
			objStored.Adicionar_Parametro("@prmd_sequencia", SqlDbType.Int, Sequencia_Rota);
			objStored.Adicionar_Parametro("@prmd_tempo_nao_produtivo", SqlDbType.Decimal, Tempo_Nao_Produtivo);
			objStored.Adicionar_Parametro("@prmd_equip_parado", SqlDbType.Bit, Equipamento_Parado);
			if (myPrmd_osin_id != string.Empty)
				objStored.Adicionar_Parametro("@prmd_osin_id", SqlDbType.Int, myPrmd_osin_id);
			else
				objStored.Adicionar_Parametro("@prmd_osin_id", SqlDbType.Int, DBNull.Value);
			if (myPrmd_pror_id != int.MinValue)
				objStored.Adicionar_Parametro("@prmd_pror_id", SqlDbType.Int, myPrmd_pror_id);
			else
				objStored.Adicionar_Parametro("@prmd_pror_id", SqlDbType.Int, DBNull.Value);
			// Only automated entries record the session ID; manual entries store NULL in that
			// column.
			if (Lancamento_Automatizado)
				objStored.Adicionar_Parametro("@prmd_auto_sessa_id", SqlDbType.Int, mySessao.ID);
			else
				objStored.Adicionar_Parametro("@prmd_auto_sessa_id", SqlDbType.Int, DBNull.Value);
			try
			{
				myConexao.Executar_Stored_Procedure(objStored);
				ID = objStored.Retorno_Valor.ToString();
				// Marking the object as loaded lets Concluir_Apontamento and the time totalling
				// skip a reload right after insertion.
				myCarregado = true;
			}
			catch (Exception exSQL)
			{
				// Database errors are rethrown in translated form so callers receive the library's
				// exception type.
				throw Erros.Traduzir_Erro(exSQL);
			}
		}

		/// <summary>
        /// Excluir registro
        /// </summary>
        public void Excluir()
		{
			// An empty or blank ID is rejected before any call, and a non-Guid ID throws in
			// Guid.Parse.
			if (string.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsApontamento_Excluir");
			objStored.Adicionar_Parametro("@prmd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

			try
			{
				myConexao.Executar_Stored_Procedure(objStored);
			}
			catch (Exception exSQL)
			{
				throw Erros.Traduzir_Erro(exSQL);
			}
		}

		/// <summary>
        /// Carregar registro
        /// </summary>
        public Boolean Carregar()
		{
			if (string.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsApontamento_Carregar_ID");
			objStored.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
			try
			{
				// The row is read into a DataSet; the fields are filled only when a row is found.
				myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			}
			catch (Exception exSQL)
			{
				throw Erros.Traduzir_Erro(exSQL);
			}
			if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objStored.Retorno_DataSet);
			}

			// Returns false when no row matches the ID, and the fields keep their previous values
			// in that case.
			var myCarregado = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objStored.Retorno_DataSet.Dispose();
			objStored = null;

			return myCarregado;
		}

		/// <summary>
		/// Expects the first table to hold one row with every column read below. Nullable keys are
		/// only copied when not blank, so a blank column leaves the previous value in place rather
		/// than clearing it.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;

			ID = dsQry.Tables[0].Rows[0]["prmd_pkey"].ToString();

			Data_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prmd_regi_date"]);

			Data_Apotamento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prmd_apon_date"]);

			if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_prod_fkey"].ToString()))
				myProd_Fkey = dsQry.Tables[0].Rows[0]["prmd_prod_fkey"].ToString();

			if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_prom_fkey"].ToString()))
				myPrmd_Prom_Fkey = dsQry.Tables[0].Rows[0]["prmd_prom_fkey"].ToString();

			if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_tcpr_fkey"].ToString()))
				myTcpr_Fkey = dsQry.Tables[0].Rows[0]["prmd_tcpr_fkey"].ToString();

			if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_ouqu_fkey"].ToString()))
				myOuqu_Fkey = dsQry.Tables[0].Rows[0]["prmd_ouqu_fkey"].ToString();

			if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_oper_fkey"].ToString()))
				myOper_Fkey = dsQry.Tables[0].Rows[0]["prmd_oper_fkey"].ToString();

			if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_oper_code"].ToString()))
				Codigo_Atividade_Rota = dsQry.Tables[0].Rows[0]["prmd_oper_code"].ToString();

			if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_tempo_producao_padrao"].ToString()))
				Tempo_Producao_Padrao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmd_tempo_producao_padrao"]);

			if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_tempo_producao"].ToString()))
				Tempo_Producao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmd_tempo_producao"]);

			if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_tempo_setup"].ToString()))
				Tempo_Setup = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmd_tempo_setup"]);

			if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_id"].ToString()))
				Codigo_Barra_Rota_de_Origem = dsQry.Tables[0].Rows[0]["prmd_id"].ToString();

			// These columns are read without a null check, so a NULL in any of them makes Convert
			// throw.
			Concluido = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prmd_concluido"]);

			Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmd_qtde"]);

			if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_tempo_retrabalho"].ToString()))
				Tempo_Retrabalho = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmd_tempo_retrabalho"]);

			Sequencia_Rota = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prmd_sequencia"]);

			Tempo_Nao_Produtivo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmd_tempo_nao_produtivo"]);

			if (dsQry.Tables[0].Rows[0]["prmd_osin_id"] != DBNull.Value)
				myPrmd_osin_id = dsQry.Tables[0].Rows[0]["prmd_osin_id"].ToString();

			// A direct cast is used here, so the column must come back as a bit value.
			Equipamento_Parado = (Boolean)dsQry.Tables[0].Rows[0]["prmd_equip_parado"];

			// The cached order is dropped so the next access loads the one matching the key read
			// here.
			myOrdem_Producao = null;
			if (!dsQry.Tables[0].Rows[0]["prmd_pror_id"].Equals(DBNull.Value))
				myPrmd_pror_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prmd_pror_id"]);
			else
				myPrmd_pror_id = int.MinValue;
		}

		/// <summary>
		/// Each detail is loaded on its own after the list of keys is read, so an entry with n
		/// details costs n plus one database calls. Requires ID to hold a valid Guid.
		/// </summary>
		private void Carregar_Apontamento_Detalhes()
		{
			var objStored = new CALTARIX.Stored_Procedure("sp_clsApontamento_Detalhes_Carregar");

			objStored.Adicionar_Parametro("@pmdt_prmd_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

			myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

			foreach (DataRow drwDetalhe in objStored.Retorno_DataSet.Tables[0].Rows)
			{
				var Detalhe = new clsApontamento_Detalhe(mySessao, myConexao);
				Detalhe.ID = drwDetalhe["pmdt_pkey"].ToString();
				Detalhe.Carregar();

				myApontamento_Detalhe.Add(Detalhe);
			}
		}

		/// <summary>
        /// Concluir registro atual. Esta operação irá apurar o tempo dos detalhes informados no Apontamento.
        /// </summary>
        public void Concluir_Apontamento()
		{
			// The ID must be set; a blank ID throws before any transaction is opened.
			if (string.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			// Loading first is needed so that Concluido and the schedule key reflect the stored
			// row before the checks below use them.
			if (!Carregado)
				Carregar();

			// An entry already marked as concluded is left untouched, so calling this twice does
			// not end the details or recount the times a second time.
			if (Concluido)
				return;

			// Closing the entry, ending each of its details and writing the totals all run inside
			// one transaction on the shared connection, so the details and the entry are committed
			// together.
			myConexao.Transacao_Begin();
			try
			{

			var withBlock = new CALTARIX.Stored_Procedure("sp_clsApontamento_Concluir_Apontamento");
			withBlock.Adicionar_Parametro("@prmd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
			myConexao.Executar_Stored_Procedure(withBlock);

			// The details are read again from the database here rather than from
			// Apontamento_Detalhe, so details ended by this loop are the ones linked to the entry
			// at the time of closing.
			withBlock = new CALTARIX.Stored_Procedure("sp_clsApontamento_Concluir_Apontamento_Pegar_Detalhes");
			withBlock.Adicionar_Parametro("@prmd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
			myConexao.Carregar_Stored_Procedure(withBlock);

			foreach (DataRow drwDetalhe in withBlock.Retorno_DataSet.Tables[0].Rows)
			{
				var Detalhe = new clsApontamento_Detalhe(mySessao, myConexao);
				Detalhe.ID = drwDetalhe["pmdt_pkey"].ToString();
				Detalhe.Encerrar();
			}

			// The totals are taken after every detail has been ended, so the time of details that
			// were still open is included.
			Apurar_Tempo_Baseado_no_Detalhe_Apontado();

			myConexao.Transacao_Commit();
			}
			catch
			{
				myConexao.Transacao_Rollback();
				throw;
			}
		}

		/// <summary>
        /// Apurar tempo apontado nos detalhes e assinalar as informações obtidas no Apontamento.
        /// </summary>
        public void Apurar_Tempo_Baseado_no_Detalhe_Apontado()
		{
			if (string.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			if (!Carregado)
				this.Carregar();

			var withBlock = new CALTARIX.Stored_Procedure("sp_clsApontamento_Apurar_Tempo_Baseado_no_Detalhe_Apontado_Pegar_Tempos");
			withBlock.Adicionar_Parametro("@pmdt_prmd_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
			myConexao.Carregar_Stored_Procedure(withBlock);

			// These locals hide the fields of the same name, so the object's own time properties
			// keep their old values; only the stored row gets the new totals, and Carregar must
			// run again to see them.
			int myTempo_Producao = 0;
			int myTempo_Setup = 0;
			int myTempo_Retrabalho = 0;
			int myTempo_Nao_Produtivo = 0;

			// When no row comes back, all four totals stay at zero and the update below still
			// runs, so an entry without details has its setup, productive, rework and idle seconds
			// overwritten with zero.
			if (withBlock.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				myTempo_Setup = Convert.ToInt32(withBlock.Retorno_DataSet.Tables[0].Rows[0]["Tempo_Setup"]);
				myTempo_Retrabalho = Convert.ToInt32(withBlock.Retorno_DataSet.Tables[0].Rows[0]["Tempo_Retrabalho"]);

				// An empty schedule key means the entry has no scheduled order, so the details'
				// normal time is counted as idle time; with a schedule key the same normal time is
				// counted as productive time. Only one of the two totals is ever nonzero after
				// this step.
				if (myPrmd_Prom_Fkey.IsNullOrWhiteSpace())
					myTempo_Nao_Produtivo = Convert.ToInt32(withBlock.Retorno_DataSet.Tables[0].Rows[0]["Tempo_Normal"]);
				else
					myTempo_Producao = Convert.ToInt32(withBlock.Retorno_DataSet.Tables[0].Rows[0]["Tempo_Normal"]);
			}

			// Each total is sent as a whole number of seconds. For example, a details sum of 90.6
			// setup seconds is rounded by Convert.ToInt32 to 91 before it is written.
			var withBlock1 = new CALTARIX.Stored_Procedure("sp_clsApontamento_Apurar_Tempo_Baseado_no_Detalhe_Apontado_Atualizar");
			withBlock1.Adicionar_Parametro("@prmd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
			withBlock1.Adicionar_Parametro("@prmd_tempo_setup", SqlDbType.Decimal, myTempo_Setup);
			withBlock1.Adicionar_Parametro("@prmd_tempo_producao", SqlDbType.Decimal, myTempo_Producao);
			withBlock1.Adicionar_Parametro("@prmd_tempo_retrabalho", SqlDbType.Decimal, myTempo_Retrabalho);
			withBlock1.Adicionar_Parametro("@prmd_tempo_nao_produtivo", SqlDbType.Decimal, myTempo_Nao_Produtivo);
			myConexao.Executar_Stored_Procedure(withBlock1);
		}
	}
}
