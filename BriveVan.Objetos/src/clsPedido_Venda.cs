/*
 * Holds one row of the Sell_Order table and moves it to and from SQL Server stored procedures.
 * Salvar inserts when ID still holds Int32.MinValue and updates otherwise, and both paths pass the
 * same header parameters through _Adicionar_Parametros_Cabecalho. Carregar and Carregar_Por_Codigo
 * read one result row into the object through _Carregar_Campos. Related records are kept as raw
 * key fields plus cached objects that the property getters load on first access; _Carregar_Campos
 * clears each cache when it rereads its key. Int32.MinValue, DateTime.MinValue and blank strings
 * mean "no value": the _Nulo helpers turn them into database NULL, and the reading helpers turn
 * NULL back into them.
 */
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using BriveVan.Objetos.SPED;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Every header column is a public property or a private key field. Values reach the database
    /// only through Salvar, Excluir and Alterar_Transportadora, and they come back through Carregar
    /// or Carregar_Por_Codigo. Pegar_Resumo_NCM and Participantes only read related rows.
    /// </summary>
    [CALTARIX_TabelaMetadado("Sell_Order", "selo_id", false)]
    public class clsPedido_Venda : ClasseBaseV2<clsPedido_Venda>, IVenda_Cabecalho
    {
        #region Enumerators

        /// <summary>
        /// Closing mode stored in selo_tipo_fechamento. It is written as its integer value, 0 or 1.
        /// On load, a stored 1 gives Salvar_Sinal and any other number gives Salvar_Normal, so a
        /// stored 2 reads back as Salvar_Normal.
        /// </summary>
        public enum eTp_Fechamento
        {
            Salvar_Normal = 0,
            Salvar_Sinal = 1
        }

        #endregion

        #region Atributos

        /// <summary>
        /// Cache behind Participantes. Null means not loaded yet. Preparar_Copia and every
        /// _Carregar_Campos reset it to null, so the list is fetched again for the Pkey in force at
        /// the next read.
        /// </summary>
        private List<clsPedido_Venda_Participante> myParticipantes = null;

        /// <summary>
        /// Cached related objects, one for each key field further down. Each stays null until its
        /// property getter loads it. _Carregar_Campos sets each one back to null when it rereads
        /// the matching key, so an object loaded for an old key is not kept next to a new key.
        /// </summary>
        private clsCliente myCliente = null;
        private clsCliente myCliente_Final_Indireto = null;
        private clsTransportadora myTransportadora = null;
        private clsTransportadora myRedespacho = null;
        private clsVendedor myVendedor_1 = null;
        private clsVendedor myVendedor_2 = null;
        private clsVendedor myVendedor_3 = null;
        private clsVendedor myVendedor_4 = null;
        private clsVendedor myVendedor_Emitente = null;
        private clsFilial myFilial = null;
        private clsTipo_Movimento myTipo_Movimento = null;
        private clsUsuario myUsuario_Ultima_Alteracao = null;
        private clsSerie_Fiscal mySerie_Fiscal = null;
        private clsCondicao_Pagamento myCondicao_Pagamento = null;
        private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa = null;
        private clsSPED_Tipo_Frete mySPED_Tipo_Frete = null;
        private clsMoeda myMoeda_Estrangeira = null;
        private clsCRM_Canal myCRM_Canal_Relacionamento = null;
        private clsTipo_Pedido_Venda myTipo_Pedido_Venda = null;
        private clsPerfil_Transporte myPerfil_Transporte = null;
        private clsCliente myCliente_Emitente_Comissao = null;
        private clsUsuario myUsuario_Criacao = null;

        #endregion

        #region Propriedades

        /// <summary>
        /// Int32.MinValue means unset. Insertion sends this value only when it is set, and converts
        /// it with Convert.ToByte for a TinyInt parameter, so a set value must lie between 0 and
        /// 255 or the conversion throws OverflowException. Updates do not send it. Loads read it
        /// through _Pegar_Sessao, so a result set without selo_origem_id leaves it unset.
        /// </summary>
        public int Origem_ID { get; set; } = int.MinValue;

        #region Herdado

        /// <summary>
        /// Int32.MinValue marks an order that has not been inserted. Salvar uses exactly this test
        /// to choose insertion, and insertion fills the value from the procedure's return
        /// parameter.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        

        /// <summary>
        /// GUID text that Carregar, Excluir, Alterar_Transportadora, Pegar_Resumo_NCM and
        /// _Carregar_Participantes pass through Guid.Parse. Any non-blank value must therefore
        /// parse as a GUID, or those calls throw FormatException before they reach the database.
        /// Insertion creates a new GUID on the client and does not read this property.
        /// </summary>
        [CALTARIX_CampometaDado("selo_pkey")]
        public string Pkey { get; set; } = String.Empty;

        /// <summary>
        /// Trimmed before insertion, then replaced by the selo_docu_numb value read back from the
        /// database. Carregar_Por_Codigo uses it as the lookup key. The update path does not send
        /// it.
        /// </summary>
        public string Numero { get; set; } = String.Empty;

        public DateTime Emissao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// This date and the other optional dates use DateTime.MinValue for "none". Any date in
        /// year 1900 or earlier is written as NULL and reads back as DateTime.MinValue. For
        /// example, 1900-06-01 becomes NULL, while 1901-01-01 is stored and returned unchanged.
        /// </summary>
        public DateTime Data_Solicitacao { get; set; } = DateTime.MinValue;

        public string Observacoes { get; set; } = String.Empty;

        public string Observacoes_Internas { get; set; } = String.Empty;

        public string Observacoes_Ordem_Producao { get; set; } = String.Empty;

        public string Observacoes_Local_Retirada { get; set; } = String.Empty;

        public string Observacoes_ICMS { get; set; } = string.Empty;

        public string Observacoes_IPI { get; set; } = String.Empty;

        public string Prazo_Entrega { get; set; } = String.Empty;

        public string Selo_Certificado { get; set; } = String.Empty;

        public string Observacoes_Garantia { get; set; } = string.Empty;

        public string Observacoes_Embalagem { get; set; } = string.Empty;

        public string Observacoes_Comissao { get; set; } = String.Empty;

        /// <summary>
        /// The amount fields below are read with _Pegar_Decimal, so NULL columns come back as 0. On
        /// write, Valor_Total, Valor_IPI and Desconto_Percentual use Float parameters, and the
        /// other amounts use Money parameters.
        /// </summary>
        public decimal Valor_IPI { get; set; } = 0;

        public decimal Valor_Despesas_Acessorias { get; set; } = 0;

        public decimal Valor_Frete { get; set; } = 0;

        public decimal Valor_Seguro { get; set; } = 0;

        public decimal Valor_Total { get; set; } = 0;

        public decimal Desconto_Percentual { get; set; } = 0;

        public decimal Desconto_Valor { get; set; } = 0;

        /// <summary>
        /// A new order starts with ICMS included in the printed unit price and IPI not included. A
        /// loaded order takes the stored bits instead.
        /// </summary>
        public bool Imprimir_Unitario_ICMS_Incluso { get; set; } = true;

        public bool Imprimir_Unitario_IPI_Incluso { get; set; } = false;

        /// <summary>
        /// Consumer name and phone go through _Nulo on write, so a blank value is stored as NULL.
        /// On load NULL becomes an empty string through ToString, so a later save writes NULL
        /// again.
        /// </summary>
        public string Cliente_Consumidor_Nome { get; set; } = String.Empty;

        public string Cliente_Consumidor_Telefone { get; set; } = String.Empty;

        public string Contato_Cliente { get; set; } = String.Empty;

        public string Contato_Interno { get; set; } = String.Empty;

        public string Transporte_Veiculo_Placa { get; set; } = String.Empty;

        public string Transporte_Veiculo_Placa_UF { get; set; } = String.Empty;

        /// <summary>
        /// Transport quantity and weights default to 0 and read back as 0 from NULL columns.
        /// </summary>
        public decimal Transporte_Quantidade { get; set; } = 0;

        public string Transporte_Especie { get; set; } = String.Empty;

        public string Transporte_Marca { get; set; } = String.Empty;

        public string Transporte_Numeros { get; set; } = String.Empty;

        public decimal Transporte_Peso_Bruto { get; set; } = 0;

        public decimal Transporte_Peso_Liquido { get; set; } = 0;

        public string Transporte_Obs_Frete { get; set; } = String.Empty;

        public string Transportadora_Endereco_Logradouro { get; set; } = String.Empty;

        public string Transportadora_Endereco_Numero { get; set; } = String.Empty;

        /// <summary>
        /// Keeps this spelling. The IVenda_Cabecalho member Transportadora_Endereco_Complemento is
        /// mapped onto it explicitly near the end of the class.
        /// </summary>
        public string Transportadora_Endereco_Compplemento { get; set; } = String.Empty;

        public string Transportadora_Endereco_CEP { get; set; } = String.Empty;

        public string Transportadora_Endereco_Bairro { get; set; } = String.Empty;

        public string Transportadora_Endereco_Cidade { get; set; } = String.Empty;

        public string Transportadora_Endereco_UF { get; set; } = String.Empty;

        public string Transportadora_Endereco_CPF_CNPJ { get; set; } = String.Empty;

        public string Transportadora_Endereco_IE { get; set; } = String.Empty;

        public string Entrega_Endereco_Logradouro { get; set; } = String.Empty;

        public string Entrega_Endereco_Numero { get; set; } = String.Empty;

        public string Entrega_Endereco_Compplemento { get; set; } = String.Empty;

        public string Entrega_Endereco_CEP { get; set; } = String.Empty;

        public string Entrega_Endereco_Bairro { get; set; } = String.Empty;

        public string Entrega_Endereco_Cidade { get; set; } = String.Empty;

        public string Entrega_Endereco_UF { get; set; } = String.Empty;

        public string Entrega_Endereco_Pais { get; set; } = String.Empty;

        public bool Transporte_Cliente_Retira_EX_Works { get; set; } = false;

        public decimal Frete_Valor_Moeda_Estrangeira { get; set; } = 0;

        public decimal Seguro_Valor_Moeda_Estrangeira { get; set; } = 0;

        public decimal Despesa_Acessoria_Valor_Moeda_Estrangeira { get; set; } = 0;

        public decimal Comissao_Aliquota_V1 { get; set; } = 0;

        public decimal Comissao_Aliquota_V2 { get; set; } = 0;

        public decimal Comissao_Aliquota_V3 { get; set; } = 0;

        public decimal Comissao_Aliquota_V4 { get; set; } = 0;

        /// <summary>
        /// Commission split defaults: seller 1 starts at 100 participation and sellers 2 to 4 start
        /// at 0. The same pattern applies to the base percentages further down. All eight values
        /// are replaced by the stored values on load, and NULL columns read as 0.
        /// </summary>
        public decimal Comissao_Participacao_V1 { get; set; } = 100;

        public decimal Comissao_Participacao_V2 { get; set; } = 0;

        public decimal Comissao_Participacao_V3 { get; set; } = 0;

        public decimal Comissao_Participacao_V4 { get; set; } = 0;

        public decimal Financeiro_Percentual { get; set; } = 0;

        public string Referencia_Cliente { get; set; } = string.Empty;

        /// <summary>
        /// The base percentage for seller 1 goes to selo_cust_comissao_base_perc, which has no
        /// suffix. Sellers 2 to 4 use the _v2, _v3 and _v4 columns, and reads and writes use the
        /// same pairing.
        /// </summary>
        public decimal Comissao_Base_Percentual_V1 { get; set; } = 100;

        public decimal Comissao_Base_Percentual_V2 { get; set; } = 0;

        public decimal Comissao_Base_Percentual_V3 { get; set; } = 0;

        public decimal Comissao_Base_Percentual_V4 { get; set; } = 0;

        public decimal Emitente_Comissao_Percentual { get; set; } = 0;

        public decimal Comissao_Despesas_Extras_Percentual { get; set; } = 0;

        public bool Condicao_Pagamento_Recalcular { get; set; } = true;

        /// <summary>
        /// Conta_ID, Tipo_Movimento_Financeiro_ID and Conta_Fluxo_ID are plain key strings and have
        /// no cached objects. Blank values are written as NULL, and loaded values are trimmed.
        /// </summary>
        public string Conta_ID { get; set; } = String.Empty;

        public string Tipo_Movimento_Financeiro_ID { get; set; } = String.Empty;

        public string Conta_Fluxo_ID { get; set; } = String.Empty;

        public DateTime Data_Faturamento_Programado { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Kept as entered in memory, but passed through Documentos.Limpar_CNPJ_CPF just before
        /// writing. After a reload it holds whatever that function produced, not the text the
        /// caller set.
        /// </summary>
        public string Entrega_Endereco_CPF_CNPJ { get; set; } = string.Empty;

        public bool Entrega_Endereco_Envia_XML { get; set; } = false;

        public string Entrega_Endereco_Identificacao { get; set; } = string.Empty;

        public string Filial_Secundaria_ID { get; set; } = string.Empty;

        public string Pontuacao_Beneficiario_ID { get; set; } = String.Empty;

        /// <summary>
        /// Cliente_Endereco_ID and CRM_Associacao_ID use Int32.MinValue for "none". This maps to
        /// NULL on write, and a NULL column maps back to it on load.
        /// </summary>
        public int Cliente_Endereco_ID { get; set; } = int.MinValue;

        /// <summary>
        /// The two free numeric fields use null for "no value" and are written as DBNull. A stored
        /// NULL reads back as null, unlike the other decimals, which read back as 0.
        /// </summary>
        public decimal? Campo_Livre_Numerico_01 { get; set; } = null;

        public decimal? Campo_Livre_Numerico_02 { get; set; } = null;

        public int CRM_Associacao_ID { get; set; } = int.MinValue;

        public eTp_Fechamento Tipo_Fechamento { get; set; } = eTp_Fechamento.Salvar_Normal;

        public bool Separacao { get; set; } = false;

        public DateTime Data_Recebimento { get; set; } = DateTime.MinValue;

        public string Funcionario_Administrativo_ID { get; set; } = string.Empty;

        public int Orcamento_ID { get; set; } = int.MinValue;

        /// <summary>
        /// Read from selo_poped_id without trimming and cleared by Preparar_Copia. It is not among
        /// the parameters that Salvar sends.
        /// </summary>
        public string Selo_Poped_ID { get; set; } = String.Empty;

        /// <summary>
        /// The properties with private setters below are filled only by _Carregar_Campos, and
        /// Preparar_Copia resets some of them. Salvar sends none of them, so they show what the
        /// database last returned.
        /// </summary>
        public string Empresa_ID { get; private set; } = string.Empty;

        public DateTime Confirmacao_Data { get; private set; } = DateTime.MinValue;

        public string Confirmacao_Observacoes { get; private set; } = String.Empty;

        public string Usuario_Criacao_ID { get; private set; } = String.Empty;

        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;

        public DateTime Data_Ultima_Alteracao { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Both session IDs are read through _Pegar_Sessao, so a result set without these columns
        /// leaves Int32.MinValue. On save, the session number comes from _Sessao_ID, not from these
        /// properties.
        /// </summary>
        public int Sessao_Criacao_ID { get; private set; } = int.MinValue;

        public int Sessao_Alteracao_ID { get; private set; } = int.MinValue;

        public string Filial_Faturamento_ID { get; private set; } = string.Empty;

        #endregion

        /// <summary>
        /// Raw foreign-key values behind the properties in the Objetos region. The *_ID properties
        /// return them directly, and the object setters keep them in step with the cached objects.
        /// All are strings except mySelo_ptran_id, which is an int where Int32.MinValue means none.
        /// </summary>
        private string mySelo_Cust_Fkey = String.Empty;
        private string mySelo_final_cust_fkey = String.Empty;
        private string mySelo_carr_fkey = String.Empty;
        private string mySelo_redespacho_carr_fkey = String.Empty;
        private string mySelo_Sell_Fkey = String.Empty;
        private string mySelo_Sell2_Fkey = String.Empty;
        private string mySelo_Sell3_Fkey = String.Empty;
        private string mySelo_Sell4_Fkey = String.Empty;
        private string mySelo_efet_fkey = String.Empty;
        private string mySelo_Site = String.Empty;
        private string mySelo_Moty_Fkey = String.Empty;
        private string mySelo_cuse_fkey = String.Empty;
        private string mySelo_seri = String.Empty;
        private string mySelo_tall_fkey = String.Empty;
        private string mySelo_cafl_fkey = String.Empty;
        private string mySelo_carr_paid = String.Empty;
        private string mySelo_mone_fkey = String.Empty;
        private string mySelo_cana_fkey = String.Empty;
        private string mySelo_sopo_fkey = String.Empty;
        private int mySelo_ptran_id = Int32.MinValue;
        private string mySelo_emitente_comissao_cust_fkey = String.Empty;

        #endregion

        #region Construtores

        /// <summary>
        /// The three constructors pass the session, and optionally a connection string or an open
        /// connection, to the base class. The lazy getters later reuse myConexao while it is open;
        /// otherwise they build each related object from its String_Conexao.
        /// </summary>
        public clsPedido_Venda(clsSessao objSessao)
            : base(objSessao)
        { }

        public clsPedido_Venda(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public clsPedido_Venda(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }

        #endregion

        #region Metodos

        /// <summary>
        /// Limpa as informações referentes a minha origem para que eu possa ser gravado um novo registro/criar
        /// a partir de outro objeto.
        /// </summary>
        public void Preparar_Copia()
        {
            // Clearing ID makes the next Salvar insert a new row. Clearing Pkey makes
            // Participantes return null and makes Excluir, Alterar_Transportadora and
            // Pegar_Resumo_NCM throw until the copy is saved. The amounts, texts, foreign keys and
            // cached related objects are kept, so the copy is inserted with the same customer,
            // sellers and totals. Empresa_ID and Filial_Faturamento_ID also stay, but Salvar does
            // not send them.
            ID = Int32.MinValue;
            Pkey = String.Empty;
            Numero = String.Empty;
            myCarregado = false;
            Orcamento_ID = Int32.MinValue;
            Data_Faturamento_Programado = DateTime.MinValue;
            Confirmacao_Data = DateTime.MinValue;
            Confirmacao_Observacoes = String.Empty;
            Usuario_Criacao_ID = String.Empty;
            Data_Criacao = DateTime.MinValue;
            Data_Ultima_Alteracao = DateTime.MinValue;
            Sessao_Criacao_ID = Int32.MinValue;
            Sessao_Alteracao_ID = Int32.MinValue;
            Separacao = false;
            Data_Recebimento = DateTime.MinValue;
            Selo_Poped_ID = String.Empty;
            CRM_Associacao_ID = Int32.MinValue;
            // Drops the source order's participant list, so the copy does not return participants
            // that belong to the original Pkey.
            myParticipantes = null;
            Origem_ID = Int32.MinValue;
        }

        /// <summary>
        /// Returns null, not an empty list, while Pkey is blank, so callers must handle both cases.
        /// Once loaded, the same list instance comes back on every later read until a reload or
        /// Preparar_Copia clears the cache.
        /// </summary>
        public List<clsPedido_Venda_Participante> Participantes
        {
            get
            {
                if (Pkey.IsNullOrWhiteSpace())
                {
                    return null;
                }
                if (myParticipantes == null)
                {
                    _Carregar_Participantes();
                }
                return myParticipantes;
            }
        }

        /// <summary>
        /// ID alone decides the path. Pkey is not checked, so an object with a Pkey but no ID is
        /// inserted as a new row with a fresh GUID.
        /// </summary>
        public void Salvar()
        {
            if (ID == Int32.MinValue)
            {
                _Salvar_Inserir();
            }
            else
            {
                _Salvar_Atualizar();
            }
        }

        /// <summary>
        /// Inserts the header and then fills in the identity. It sends the new GUID, the trimmed
        /// number, the linked Orcamento_ID, the creating session and, when set, Origem_ID, followed
        /// by the shared header parameters. It then copies back the new ID and reads the stored
        /// number.
        /// </summary>
        private void _Salvar_Inserir()
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Venda_Salvar_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            // The GUID is created here but copied into Pkey only after the procedure succeeds. A
            // failed insert therefore leaves Pkey and ID unchanged, and a retry goes down this
            // path again with a different GUID.
            string sKey = Guid.NewGuid().ToString();
            objSP.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sKey), false);
            objSP.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, this.Numero.Trim(), false);
            objSP.Adicionar_Parametro("@selo_sebu_id", SqlDbType.Int, _Nulo(Orcamento_ID), false);
            objSP.Adicionar_Parametro("@selo_criacao_sessa_id", SqlDbType.Int, _Sessao_ID(), false);

            // The origin parameter is added only when Origin_ID is set. Otherwise the call leaves
            // @selo_origem_id out completely and does not pass NULL.
            if (Origem_ID != Int32.MinValue) {
                objSP.Adicionar_Parametro("@selo_origem_id", SqlDbType.TinyInt, Convert.ToByte(Origem_ID), false);
            }

            // The shared header parameters are appended after the insert-only ones, so the same
            // parameter names must exist in the insert procedure.
            _Adicionar_Parametros_Cabecalho(objSP);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                // The caught exception goes through Erros.Traduzir_Erro, and whatever it returns
                // is thrown. Because this happens before Pkey and ID are assigned, the object
                // still counts as new.
                throw Erros.Traduzir_Erro(ex);
            }

            Pkey = sKey;
            // The new ID is the value returned in the @chave return parameter.
            ID = Convert.ToInt32(objSP.Retorno_Valor);

            // The object is marked as loaded before the follow-up read. If that read throws, ID
            // and Pkey already point at the inserted row, and a later Salvar updates it.
            myCarregado = true;

            // The second procedure call only copies selo_docu_numb back into Numero, so Numero
            // matches what was stored. No other column is refreshed from this read.
            objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Venda_Carregar_ID");
            objSP.Adicionar_Parametro("@selo_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // If the read returns no row, Numero keeps the trimmed value that was sent.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                Numero = objSP.Retorno_DataSet.Tables[0].Rows[0]["selo_docu_numb"].ToString().Trim();
            }
        }

        /// <summary>
        /// Finds the row by ID and records the saving session as the changing session. Numero,
        /// Pkey, Orcamento_ID and Origem_ID are not passed here, so changes to them in memory are
        /// not sent by an update.
        /// </summary>
        private void _Salvar_Atualizar()
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Venda_Salvar_Atualizar");
            objSP.Adicionar_Parametro("@selo_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@selo_alteracao_sessa_id", SqlDbType.Int, _Sessao_ID(), false);

            _Adicionar_Parametros_Cabecalho(objSP);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Turns the session ID text into an int for the session columns. For example, "42" gives
        /// 42, while a non-numeric ID or a null session gives DBNull, so the column is stored as
        /// NULL.
        /// </summary>
        private object _Sessao_ID()
        {
            if (mySessao != null && Int32.TryParse(mySessao.ID, out int iID))
            {
                return iID;
            }

            return DBNull.Value;
        }

        /// <summary>
        /// Used by both insertion and update, so a parameter added here is sent by both, and its
        /// name must exist in both procedures. Blank optional keys pass through _Nulo and become
        /// NULL. Required-looking keys such as customer, site, series, seller 1 and freight type
        /// are sent as they are, even when empty.
        /// </summary>
        private void _Adicionar_Parametros_Cabecalho(CALTARIX.Stored_Procedure objSP)
        {
            // Takes the user from myUsuario.ID of the base class, not from mySelo_cuse_fkey loaded
            // from the row. Each save records the current user, while Usuario_Ultima_Alteracao
            // keeps showing the loaded user until the next Carregar.
            objSP.Adicionar_Parametro("@selo_cuse_fkey", SqlDbType.Char, myUsuario.ID, false);

            objSP.Adicionar_Parametro("@selo_site", SqlDbType.Char, mySelo_Site, false);
            objSP.Adicionar_Parametro("@selo_site_2", SqlDbType.Char, Filial_Secundaria_ID, false);

            // The customer key is sent without _Nulo, but the final indirect customer key becomes
            // NULL when blank.
            objSP.Adicionar_Parametro("@selo_cust_fkey", SqlDbType.Char, mySelo_Cust_Fkey, false);
            objSP.Adicionar_Parametro("@selo_final_cust_fkey", SqlDbType.Char, _Nulo(mySelo_final_cust_fkey), false);
            objSP.Adicionar_Parametro("@selo_moty_fkey", SqlDbType.Char, this.mySelo_Moty_Fkey, false);
            objSP.Adicionar_Parametro("@selo_seri", SqlDbType.Char, this.mySelo_seri, false);
            // Emissao is sent unchanged, while the three optional dates go through _Nulo(DateTime)
            // and its year-1900 cut-off.
            objSP.Adicionar_Parametro("@selo_regi_date", SqlDbType.DateTime, this.Emissao, false);
            objSP.Adicionar_Parametro("@selo_data_solicitacao", SqlDbType.DateTime, _Nulo(this.Data_Solicitacao), false);
            objSP.Adicionar_Parametro("@selo_data_fat_programado", SqlDbType.DateTime, _Nulo(this.Data_Faturamento_Programado), false);
            objSP.Adicionar_Parametro("@selo_data_recebimento", SqlDbType.DateTime, _Nulo(this.Data_Recebimento), false);

            // Total, IPI and discount percentage use Float parameters, and the other amounts use
            // Money parameters. The decimal properties are converted by these parameter types when
            // written.
            objSP.Adicionar_Parametro("@selo_valu", SqlDbType.Float, this.Valor_Total, false);
            objSP.Adicionar_Parametro("@selo_ipi_valo", SqlDbType.Float, this.Valor_IPI, false);
            objSP.Adicionar_Parametro("@selo_desp_acce", SqlDbType.Money, this.Valor_Despesas_Acessorias, false);
            objSP.Adicionar_Parametro("@selo_disc_perc", SqlDbType.Float, this.Desconto_Percentual, false);
            objSP.Adicionar_Parametro("@selo_disc_valo", SqlDbType.Money, this.Desconto_Valor, false);
            objSP.Adicionar_Parametro("@selo_carr_valo", SqlDbType.Money, this.Valor_Frete, false);
            objSP.Adicionar_Parametro("@selo_seguro_valo", SqlDbType.Money, this.Valor_Seguro, false);

            // Foreign-currency amounts are written even when the currency key is blank; only the
            // key itself becomes NULL.
            objSP.Adicionar_Parametro("@selo_carr_valo_moeda_estrangeira", SqlDbType.Money, this.Frete_Valor_Moeda_Estrangeira, false);
            objSP.Adicionar_Parametro("@selo_desp_acce_moeda_estrangeira", SqlDbType.Money, this.Despesa_Acessoria_Valor_Moeda_Estrangeira, false);
            objSP.Adicionar_Parametro("@selo_seguro_moeda_estrangeira", SqlDbType.Money, this.Seguro_Valor_Moeda_Estrangeira, false);
            objSP.Adicionar_Parametro("@selo_mone_fkey", SqlDbType.Char, _Nulo(this.mySelo_mone_fkey), false);

            // Seller 1 and the issuing seller are sent as stored, so an empty string is written.
            // Sellers 2 to 4 become NULL when blank.
            objSP.Adicionar_Parametro("@selo_sell_fkey", SqlDbType.Char, this.mySelo_Sell_Fkey, false);
            objSP.Adicionar_Parametro("@selo_sell2_fkey", SqlDbType.Char, _Nulo(this.mySelo_Sell2_Fkey), false);
            objSP.Adicionar_Parametro("@selo_sell3_fkey", SqlDbType.Char, _Nulo(this.mySelo_Sell3_Fkey), false);
            objSP.Adicionar_Parametro("@selo_sell4_fkey", SqlDbType.Char, _Nulo(this.mySelo_Sell4_Fkey), false);
            objSP.Adicionar_Parametro("@selo_sell_efet_fkey", SqlDbType.Char, this.mySelo_efet_fkey, false);
            // Rate, participation and base percentage for sellers 1 to 4 are written in parallel
            // groups. Each index must line up with the same index in _Carregar_Campos, or values
            // move between sellers after a round trip.
            objSP.Adicionar_Parametro("@selo_sell_1_comissao_perc", SqlDbType.Decimal, Comissao_Aliquota_V1, false);
            objSP.Adicionar_Parametro("@selo_sell_2_comissao_perc", SqlDbType.Decimal, Comissao_Aliquota_V2, false);
            objSP.Adicionar_Parametro("@selo_sell_3_comissao_perc", SqlDbType.Decimal, Comissao_Aliquota_V3, false);
            objSP.Adicionar_Parametro("@selo_sell_4_comissao_perc", SqlDbType.Decimal, Comissao_Aliquota_V4, false);
            objSP.Adicionar_Parametro("@selo_sell_1_participacao_perc", SqlDbType.Decimal, Comissao_Participacao_V1, false);
            objSP.Adicionar_Parametro("@selo_sell_2_participacao_perc", SqlDbType.Decimal, Comissao_Participacao_V2, false);
            objSP.Adicionar_Parametro("@selo_sell_3_participacao_perc", SqlDbType.Decimal, Comissao_Participacao_V3, false);
            objSP.Adicionar_Parametro("@selo_sell_4_participacao_perc", SqlDbType.Decimal, Comissao_Participacao_V4, false);
            objSP.Adicionar_Parametro("@selo_cust_comissao_base_perc", SqlDbType.Decimal, Comissao_Base_Percentual_V1, false);
            objSP.Adicionar_Parametro("@selo_cust_comissao_base_perc_v2", SqlDbType.Decimal, Comissao_Base_Percentual_V2, false);
            objSP.Adicionar_Parametro("@selo_cust_comissao_base_perc_v3", SqlDbType.Decimal, Comissao_Base_Percentual_V3, false);
            objSP.Adicionar_Parametro("@selo_cust_comissao_base_perc_v4", SqlDbType.Decimal, Comissao_Base_Percentual_V4, false);
            objSP.Adicionar_Parametro("@selo_comissao_memo", SqlDbType.VarChar, Observacoes_Comissao, false);
            objSP.Adicionar_Parametro("@selo_emitente_comissao_cust_fkey", SqlDbType.Char, _Nulo(mySelo_emitente_comissao_cust_fkey), false);
            objSP.Adicionar_Parametro("@selo_emitente_comissao_percentual", SqlDbType.Decimal, Emitente_Comissao_Percentual, false);
            // Comissao_Despesas_Extras_Percentual goes to @selo_jo01, and _Carregar_Campos reads
            // the same selo_jo01 column back into it.
            objSP.Adicionar_Parametro("@selo_jo01", SqlDbType.Decimal, Comissao_Despesas_Extras_Percentual, false);

            // The payment-condition key becomes NULL when blank. The recalculation flag is always
            // written as a bit.
            objSP.Adicionar_Parametro("@selo_tall_fkey", SqlDbType.Char, _Nulo(mySelo_tall_fkey), false);
            objSP.Adicionar_Parametro("@selo_tall_reca", SqlDbType.Bit, Condicao_Pagamento_Recalcular, false);

            objSP.Adicionar_Parametro("@selo_acco_fkey", SqlDbType.Char, _Nulo(Conta_ID), false);
            objSP.Adicionar_Parametro("@selo_mofi_fkey", SqlDbType.Char, _Nulo(Tipo_Movimento_Financeiro_ID), false);
            objSP.Adicionar_Parametro("@selo_foac_fkey", SqlDbType.Char, _Nulo(Conta_Fluxo_ID), false);
            objSP.Adicionar_Parametro("@selo_cafl_fkey", SqlDbType.Char, _Nulo(mySelo_cafl_fkey), false);
            objSP.Adicionar_Parametro("@selo_fina_perc", SqlDbType.Decimal, this.Financeiro_Percentual, false);

            objSP.Adicionar_Parametro("@selo_carr_fkey", SqlDbType.Char, _Nulo(this.mySelo_carr_fkey), false);
            objSP.Adicionar_Parametro("@selo_carr_paid", SqlDbType.Char, this.mySelo_carr_paid, false);
            objSP.Adicionar_Parametro("@selo_redespacho_carr_fkey", SqlDbType.Char, _Nulo(mySelo_redespacho_carr_fkey), false);
            // Int32.MinValue in mySelo_ptran_id becomes NULL through the int overload of _Nulo.
            objSP.Adicionar_Parametro("@selo_ptran_id", SqlDbType.Int, _Nulo(mySelo_ptran_id), false);
            objSP.Adicionar_Parametro("@selo_carr_placa", SqlDbType.Char, this.Transporte_Veiculo_Placa, false);
            // The plate is written as it stands, but the plate's UF becomes NULL when blank.
            objSP.Adicionar_Parametro("@selo_carr_placa_uf", SqlDbType.Char, _Nulo(Transporte_Veiculo_Placa_UF), false);

            objSP.Adicionar_Parametro("@selo_carr_adrr", SqlDbType.VarChar, this.Transportadora_Endereco_Logradouro, false);
            objSP.Adicionar_Parametro("@selo_carr_numb", SqlDbType.Char, this.Transportadora_Endereco_Numero, false);
            objSP.Adicionar_Parametro("@selo_carr_comp", SqlDbType.VarChar, this.Transportadora_Endereco_Compplemento, false);
            objSP.Adicionar_Parametro("@selo_carr_zip", SqlDbType.Char, this.Transportadora_Endereco_CEP, false);
            objSP.Adicionar_Parametro("@selo_carr_neib", SqlDbType.VarChar, this.Transportadora_Endereco_Bairro, false);
            objSP.Adicionar_Parametro("@selo_carr_city", SqlDbType.VarChar, this.Transportadora_Endereco_Cidade, false);
            objSP.Adicionar_Parametro("@selo_carr_stat", SqlDbType.Char, this.Transportadora_Endereco_UF, false);
            objSP.Adicionar_Parametro("@selo_carr_docu_01", SqlDbType.VarChar, this.Transportadora_Endereco_CPF_CNPJ, false);
            objSP.Adicionar_Parametro("@selo_carr_docu_02", SqlDbType.VarChar, this.Transportadora_Endereco_IE, false);

            objSP.Adicionar_Parametro("@selo_carr_qty", SqlDbType.Decimal, this.Transporte_Quantidade, false);
            objSP.Adicionar_Parametro("@selo_carr_espe", SqlDbType.VarChar, this.Transporte_Especie, false);
            objSP.Adicionar_Parametro("@selo_carr_marc", SqlDbType.VarChar, this.Transporte_Marca, false);
            objSP.Adicionar_Parametro("@selo_carr_nume", SqlDbType.VarChar, this.Transporte_Numeros, false);
            objSP.Adicionar_Parametro("@selo_carr_peso_brut", SqlDbType.Decimal, Transporte_Peso_Bruto, false);
            objSP.Adicionar_Parametro("@selo_carr_peso_liqu", SqlDbType.Decimal, Transporte_Peso_Liquido, false);
            objSP.Adicionar_Parametro("@selo_carr_memo", SqlDbType.VarChar, this.Transporte_Obs_Frete, false);

            objSP.Adicionar_Parametro("@selo_cust_retira", SqlDbType.Bit, this.Transporte_Cliente_Retira_EX_Works, false);

            objSP.Adicionar_Parametro("@selo_cust_deli_adrr", SqlDbType.VarChar, this.Entrega_Endereco_Logradouro, false);
            objSP.Adicionar_Parametro("@selo_cust_deli_numb", SqlDbType.VarChar, this.Entrega_Endereco_Numero, false);
            objSP.Adicionar_Parametro("@selo_cust_deli_comp", SqlDbType.VarChar, this.Entrega_Endereco_Compplemento, false);
            objSP.Adicionar_Parametro("@selo_cust_deli_zip", SqlDbType.VarChar, this.Entrega_Endereco_CEP, false);
            objSP.Adicionar_Parametro("@selo_cust_deli_neib", SqlDbType.VarChar, this.Entrega_Endereco_Bairro, false);
            objSP.Adicionar_Parametro("@selo_cust_deli_city", SqlDbType.VarChar, this.Entrega_Endereco_Cidade, false);
            objSP.Adicionar_Parametro("@selo_cust_deli_stat", SqlDbType.Char, this.Entrega_Endereco_UF, false);
            objSP.Adicionar_Parametro("@selo_cust_deli_coun", SqlDbType.VarChar, this.Entrega_Endereco_Pais, false);
            // Only the delivery document is cleaned with Documentos.Limpar_CNPJ_CPF before
            // writing. The carrier document in @selo_carr_docu_01 is sent as entered.
            objSP.Adicionar_Parametro("@selo_cust_deli_cpf_cnpj", SqlDbType.VarChar, Documentos.Limpar_CNPJ_CPF(this.Entrega_Endereco_CPF_CNPJ), false);
            objSP.Adicionar_Parametro("@selo_cust_deli_entrega_xml", SqlDbType.Bit, Entrega_Endereco_Envia_XML, false);
            objSP.Adicionar_Parametro("@selo_cust_deli_ident", SqlDbType.VarChar, Entrega_Endereco_Identificacao, false);

            // Consumer name and phone become NULL when blank, and the other free-text fields below
            // are written as empty strings.
            objSP.Adicionar_Parametro("@selo_cust_desc", SqlDbType.VarChar, _Nulo(this.Cliente_Consumidor_Nome), false);
            objSP.Adicionar_Parametro("@selo_cust_phon", SqlDbType.VarChar, _Nulo(this.Cliente_Consumidor_Telefone), false);

            objSP.Adicionar_Parametro("@selo_contato_cliente", SqlDbType.VarChar, this.Contato_Cliente, false);
            objSP.Adicionar_Parametro("@selo_contato_interno", SqlDbType.VarChar, this.Contato_Interno, false);
            objSP.Adicionar_Parametro("@selo_pedi_refe", SqlDbType.VarChar, this.Referencia_Cliente, false);

            objSP.Adicionar_Parametro("@selo_memo", SqlDbType.VarChar, this.Observacoes, false);
            objSP.Adicionar_Parametro("@selo_memo_interno", SqlDbType.VarChar, this.Observacoes_Internas, false);
            objSP.Adicionar_Parametro("@selo_memo_op", SqlDbType.VarChar, this.Observacoes_Ordem_Producao, false);
            objSP.Adicionar_Parametro("@selo_memo_icms", SqlDbType.VarChar, this.Observacoes_ICMS, false);
            objSP.Adicionar_Parametro("@selo_memo_ipi", SqlDbType.VarChar, this.Observacoes_IPI, false);
            objSP.Adicionar_Parametro("@selo_local_retirada", SqlDbType.VarChar, this.Observacoes_Local_Retirada, false);

            objSP.Adicionar_Parametro("@selo_prazo_entrega", SqlDbType.VarChar, this.Prazo_Entrega, false);
            objSP.Adicionar_Parametro("@selo_certificado", SqlDbType.VarChar, Selo_Certificado, false);
            objSP.Adicionar_Parametro("@selo_embalagem", SqlDbType.VarChar, Observacoes_Embalagem, false);
            objSP.Adicionar_Parametro("@selo_garantia", SqlDbType.VarChar, Observacoes_Garantia, false);

            objSP.Adicionar_Parametro("@selo_print_icms_incluso", SqlDbType.Bit, Imprimir_Unitario_ICMS_Incluso, false);
            objSP.Adicionar_Parametro("@selo_print_ipi_incluso", SqlDbType.Bit, Imprimir_Unitario_IPI_Incluso, false);

            objSP.Adicionar_Parametro("@selo_sepa", SqlDbType.Bit, this.Separacao, false);
            // The enum is written as its underlying int: 0 for Salvar_Normal and 1 for
            // Salvar_Sinal.
            objSP.Adicionar_Parametro("@selo_tipo_fechamento", SqlDbType.TinyInt, Convert.ToInt32(Tipo_Fechamento), false);
            objSP.Adicionar_Parametro("@selo_adm_empl_fkey", SqlDbType.Char, _Nulo(Funcionario_Administrativo_ID), false);
            objSP.Adicionar_Parametro("@selo_sopo_fkey", SqlDbType.Char, _Nulo(this.mySelo_sopo_fkey), false);
            objSP.Adicionar_Parametro("@selo_cana_fkey", SqlDbType.Char, _Nulo(this.mySelo_cana_fkey), false);
            objSP.Adicionar_Parametro("@selo_pobe_fkey", SqlDbType.Char, _Nulo(Pontuacao_Beneficiario_ID), false);
            objSP.Adicionar_Parametro("@selo_clend_id", SqlDbType.Int, _Nulo(this.Cliente_Endereco_ID), false);
            objSP.Adicionar_Parametro("@selo_crass_id", SqlDbType.Int, _Nulo(this.CRM_Associacao_ID), false);
            // The cast to object lets both branches of the conditional share one type. A null free
            // field is written as DBNull, not as 0.
            objSP.Adicionar_Parametro("@selo_joke_numeric_01", SqlDbType.Decimal, Campo_Livre_Numerico_01.HasValue ? (object)Campo_Livre_Numerico_01.Value : DBNull.Value, false);
            objSP.Adicionar_Parametro("@selo_joke_numeric_02", SqlDbType.Decimal, Campo_Livre_Numerico_02.HasValue ? (object)Campo_Livre_Numerico_02.Value : DBNull.Value, false);
        }

        /// <summary>
        /// NULL or DBNull gives 0, and anything else goes through Convert.ToDecimal. For example, a
        /// stored Float 12.5 gives 12.5m, and a NULL total gives 0.
        /// </summary>
        private static decimal _Pegar_Decimal(object valor)
        {
            if (valor == null || valor.Equals(DBNull.Value))
            {
                return 0;
            }

            return Convert.ToDecimal(valor);
        }

        /// <summary>
        /// Null, empty or whitespace-only text becomes DBNull, and any other text is returned
        /// untrimmed. For example, "  " is stored as NULL and " A1 " is sent as " A1 ".
        /// </summary>
        private static object _Nulo(string valor)
        {
            if (valor.IsNullOrWhiteSpace())
            {
                return DBNull.Value;
            }

            return valor;
        }

        /// <summary>
        /// Int32.MinValue becomes DBNull, and every other number, including 0 and negatives, is
        /// passed through. For example, Cliente_Endereco_ID 0 is stored as 0, not NULL.
        /// </summary>
        private static object _Nulo(int valor)
        {
            if (valor == Int32.MinValue)
            {
                return DBNull.Value;
            }

            return valor;
        }

        /// <summary>
        /// DateTime.MinValue or any year up to 1900 becomes DBNull. This matches _Pegar_Data, which
        /// turns such years back into DateTime.MinValue, so unset dates survive a save and reload
        /// unchanged.
        /// </summary>
        private static object _Nulo(DateTime valor)
        {
            if (valor == DateTime.MinValue || valor.Year <= 1900)
            {
                return DBNull.Value;
            }

            return valor;
        }

        /// <summary>
        /// Needs Pkey or ID and prefers Pkey when both are set. It returns true after copying the
        /// first result row into the object. On false, no field is changed, so the caller's values
        /// stay in place.
        /// </summary>
        public bool Carregar()
        {
            // Checked before any database call, so an object with neither identifier throws the
            // translated CampoNaoPreenchido_Exception without a query.
            if (string.IsNullOrWhiteSpace(Pkey) && ID == Int32.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey ou ID"));
            }

            CALTARIX.Stored_Procedure objSP;
            // The Pkey branch calls a differently named procedure with an @ID GUID parameter.
            // Guid.Parse throws FormatException here if Pkey is not GUID text.
            if (!string.IsNullOrWhiteSpace(Pkey))
            {
                objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsPedido_Venda_Carregar_ID");
                objSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Venda_Carregar_ID");
                objSP.Adicionar_Parametro("@selo_id", SqlDbType.Int, this.ID, false);
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is used. If the procedure returns several rows, the rest are
            // ignored.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool blnRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed after its row count is read. The object keeps only the
            // values _Carregar_Campos copied out of it.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return blnRetorno;
        }

        /// <summary>
        /// Looks up by Numero, which is sent untrimmed as a Char parameter. On success every field
        /// is replaced, including Numero, which takes the stored value.
        /// </summary>
        public bool Carregar_Por_Codigo()
        {
            if (String.IsNullOrWhiteSpace(Numero))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Venda_Carregar_Por_Codigo");
            objSP.Adicionar_Parametro("@selo_docu_numb", SqlDbType.Char, this.Numero, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool blnRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return blnRetorno;
        }

        /// <summary>
        /// Copies row 0 into every property and key field; callers call it only after checking that
        /// at least one row exists. Columns read with Convert.ToInt32, ToDateTime or ToBoolean
        /// directly must not be NULL. Any column read through the DataRow indexer must be present,
        /// except those read through _Pegar_Sessao, because a missing name throws
        /// ArgumentException.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            DataRow dtrRow = dsQry.Tables[0].Rows[0];

            this.ID = Convert.ToInt32(dtrRow["selo_id"]);
            // Pkey takes the GUID column's ToString form, which Guid.Parse accepts in later calls.
            this.Pkey = dtrRow["selo_pkey"].ToString();
            this.Emissao = Convert.ToDateTime(dtrRow["selo_regi_date"]);
            // Optional dates go through _Pegar_Data, so NULL or year-1900 values become
            // DateTime.MinValue.
            this.Data_Solicitacao = _Pegar_Data(dtrRow["selo_data_solicitacao"]);
            this.Numero = dtrRow["selo_docu_numb"].ToString();
            this.Contato_Cliente = dtrRow["selo_contato_cliente"].ToString();
            this.Contato_Interno = dtrRow["selo_contato_interno"].ToString();
            
            #region Somatorios

            // Amounts go through _Pegar_Decimal, so NULL columns become 0 instead of throwing.
            Valor_IPI = _Pegar_Decimal(dtrRow["selo_ipi_valo"]);
            Valor_Despesas_Acessorias = _Pegar_Decimal(dtrRow["selo_desp_acce"]);
            Valor_Frete = _Pegar_Decimal(dtrRow["selo_carr_valo"]);
            Valor_Seguro = _Pegar_Decimal(dtrRow["selo_seguro_valo"]);
            Desconto_Percentual = _Pegar_Decimal(dtrRow["selo_disc_perc"]);
            Desconto_Valor = _Pegar_Decimal(dtrRow["selo_disc_valo"]);
            Valor_Total = _Pegar_Decimal(dtrRow["selo_valu"]);

            #endregion

            #region Observacoes

            // Memo columns use ToString, so NULL becomes an empty string.
            this.Observacoes = dtrRow["selo_memo"].ToString();
            this.Observacoes_Internas = dtrRow["selo_memo_interno"].ToString();
            this.Observacoes_Ordem_Producao = dtrRow["selo_memo_op"].ToString();
            this.Observacoes_Local_Retirada = dtrRow["selo_local_retirada"].ToString();
            this.Observacoes_ICMS = dtrRow["selo_memo_icms"].ToString();
            this.Observacoes_IPI = dtrRow["selo_memo_ipi"].ToString();
            this.Observacoes_Embalagem = dtrRow["selo_embalagem"].ToString();
            this.Observacoes_Garantia = dtrRow["selo_garantia"].ToString();
            this.Observacoes_Comissao = dtrRow["selo_comissao_memo"].ToString();
            this.Selo_Certificado = dtrRow["selo_certificado"].ToString();
            this.Prazo_Entrega = dtrRow["selo_prazo_entrega"].ToString();

            #endregion

            #region Impressao

            // These bits are converted directly, so the stored columns must hold values.
            this.Imprimir_Unitario_ICMS_Incluso = Convert.ToBoolean(dtrRow["selo_print_icms_incluso"]);
            this.Imprimir_Unitario_IPI_Incluso = Convert.ToBoolean(dtrRow["selo_print_ipi_incluso"]);

            #endregion

            #region Transporte

            // Consumer fields read NULL as an empty string, and the next save turns that back into
            // NULL through _Nulo.
            this.Cliente_Consumidor_Nome = dtrRow["selo_cust_desc"].ToString();
            this.Cliente_Consumidor_Telefone = dtrRow["selo_cust_phon"].ToString();
            
            #region Informacoes de Carga

            this.Transporte_Veiculo_Placa = dtrRow["selo_carr_placa"].ToString();
            this.Transporte_Veiculo_Placa_UF = dtrRow["selo_carr_placa_uf"].ToString();
            this.Transporte_Quantidade = _Pegar_Decimal(dtrRow["selo_carr_qty"]);
            this.Transporte_Especie = dtrRow["selo_carr_espe"].ToString();
            this.Transporte_Marca = dtrRow["selo_carr_marc"].ToString();
            this.Transporte_Numeros = dtrRow["selo_carr_nume"].ToString();
            this.Transporte_Peso_Bruto = _Pegar_Decimal(dtrRow["selo_carr_peso_brut"]);
            this.Transporte_Peso_Liquido = _Pegar_Decimal(dtrRow["selo_carr_peso_liqu"]);
            this.Transporte_Obs_Frete = dtrRow["selo_carr_memo"].ToString();
            // Converted directly with Convert.ToBoolean, so selo_cust_retira must not be NULL.
            this.Transporte_Cliente_Retira_EX_Works = Convert.ToBoolean(dtrRow["selo_cust_retira"]);

            #endregion

            #region Informacoes da transportadora

            this.Transportadora_Endereco_Logradouro = dtrRow["selo_carr_adrr"].ToString();
            this.Transportadora_Endereco_Numero = dtrRow["selo_carr_numb"].ToString();
            this.Transportadora_Endereco_Compplemento = dtrRow["selo_carr_comp"].ToString();
            this.Transportadora_Endereco_CEP = dtrRow["selo_carr_zip"].ToString();
            this.Transportadora_Endereco_Bairro = dtrRow["selo_carr_neib"].ToString();
            this.Transportadora_Endereco_Cidade = dtrRow["selo_carr_city"].ToString();
            this.Transportadora_Endereco_UF = dtrRow["selo_carr_stat"].ToString();
            this.Transportadora_Endereco_CPF_CNPJ = dtrRow["selo_carr_docu_01"].ToString();
            this.Transportadora_Endereco_IE = dtrRow["selo_carr_docu_02"].ToString();

            #endregion

            #region Informacoes da entrega

            this.Entrega_Endereco_Logradouro = dtrRow["selo_cust_deli_adrr"].ToString();
            this.Entrega_Endereco_Numero = dtrRow["selo_cust_deli_numb"].ToString();
            this.Entrega_Endereco_Compplemento = dtrRow["selo_cust_deli_comp"].ToString();
            this.Entrega_Endereco_CEP = dtrRow["selo_cust_deli_zip"].ToString();
            this.Entrega_Endereco_Bairro = dtrRow["selo_cust_deli_neib"].ToString();
            this.Entrega_Endereco_Cidade = dtrRow["selo_cust_deli_city"].ToString();
            this.Entrega_Endereco_UF = dtrRow["selo_cust_deli_stat"].ToString();
            this.Entrega_Endereco_Pais = dtrRow["selo_cust_deli_coun"].ToString();

            #endregion
            #endregion

            #region MoedaEstrangeira

            // Referencia_Cliente is read here together with the foreign-currency amounts, which
            // fall back to 0 when NULL.
            this.Referencia_Cliente = dtrRow["selo_pedi_refe"].ToString();
            this.Frete_Valor_Moeda_Estrangeira = _Pegar_Decimal(dtrRow["selo_carr_valo_moeda_estrangeira"]);
            this.Despesa_Acessoria_Valor_Moeda_Estrangeira = _Pegar_Decimal(dtrRow["selo_desp_acce_moeda_estrangeira"]);
            this.Seguro_Valor_Moeda_Estrangeira = _Pegar_Decimal(dtrRow["selo_seguro_moeda_estrangeira"]);

            #endregion

            #region Comissao

            this.Comissao_Aliquota_V1 = _Pegar_Decimal(dtrRow["selo_sell_1_comissao_perc"]);
            this.Comissao_Aliquota_V2 = _Pegar_Decimal(dtrRow["selo_sell_2_comissao_perc"]);
            this.Comissao_Aliquota_V3 = _Pegar_Decimal(dtrRow["selo_sell_3_comissao_perc"]);
            this.Comissao_Aliquota_V4 = _Pegar_Decimal(dtrRow["selo_sell_4_comissao_perc"]);
            this.Comissao_Participacao_V1 = _Pegar_Decimal(dtrRow["selo_sell_1_participacao_perc"]);
            this.Comissao_Participacao_V2 = _Pegar_Decimal(dtrRow["selo_sell_2_participacao_perc"]);
            this.Comissao_Participacao_V3 = _Pegar_Decimal(dtrRow["selo_sell_3_participacao_perc"]);
            this.Comissao_Participacao_V4 = _Pegar_Decimal(dtrRow["selo_sell_4_participacao_perc"]);
            this.Comissao_Base_Percentual_V1 = _Pegar_Decimal(dtrRow["selo_cust_comissao_base_perc"]);
            this.Comissao_Base_Percentual_V2 = _Pegar_Decimal(dtrRow["selo_cust_comissao_base_perc_v2"]);
            this.Comissao_Base_Percentual_V3 = _Pegar_Decimal(dtrRow["selo_cust_comissao_base_perc_v3"]);
            this.Comissao_Base_Percentual_V4 = _Pegar_Decimal(dtrRow["selo_cust_comissao_base_perc_v4"]);
            this.Emitente_Comissao_Percentual = _Pegar_Decimal(dtrRow["selo_emitente_comissao_percentual"]);
            this.Comissao_Despesas_Extras_Percentual = _Pegar_Decimal(dtrRow["selo_jo01"]);

            #endregion

            #region Campos ERP

            // Financial keys are trimmed, unlike most keys in the IDs region below, which are
            // stored exactly as ToString returns them.
            this.Condicao_Pagamento_Recalcular = Convert.ToBoolean(dtrRow["selo_tall_reca"]);
            this.Financeiro_Percentual = _Pegar_Decimal(dtrRow["selo_fina_perc"]);
            this.Conta_ID = dtrRow["selo_acco_fkey"].ToString().Trim();
            this.Tipo_Movimento_Financeiro_ID = dtrRow["selo_mofi_fkey"].ToString().Trim();
            this.Conta_Fluxo_ID = dtrRow["selo_foac_fkey"].ToString().Trim();
            this.Data_Faturamento_Programado = _Pegar_Data(dtrRow["selo_data_fat_programado"]);
            this.Entrega_Endereco_CPF_CNPJ = dtrRow["selo_cust_deli_cpf_cnpj"].ToString();
            this.Entrega_Endereco_Envia_XML = Convert.ToBoolean(dtrRow["selo_cust_deli_entrega_xml"]);
            this.Entrega_Endereco_Identificacao = dtrRow["selo_cust_deli_ident"].ToString();

            this.Filial_Secundaria_ID = dtrRow["selo_site_2"].ToString().Trim();
            this.Pontuacao_Beneficiario_ID = dtrRow["selo_pobe_fkey"].ToString().Trim();
            // Nullable int columns map NULL to Int32.MinValue, the value the int overload of _Nulo
            // turns back into NULL.
            this.Cliente_Endereco_ID = (!dtrRow["selo_clend_id"].Equals(DBNull.Value)) ? Convert.ToInt32(dtrRow["selo_clend_id"]) : Int32.MinValue;
            this.CRM_Associacao_ID = (!dtrRow["selo_crass_id"].Equals(DBNull.Value)) ? Convert.ToInt32(dtrRow["selo_crass_id"]) : Int32.MinValue;
            // Free numeric columns keep NULL as null instead of 0, so they round-trip through the
            // HasValue test in _Adicionar_Parametros_Cabecalho.
            this.Campo_Livre_Numerico_01 = (dtrRow["selo_joke_numeric_01"].Equals(DBNull.Value)) ? default(System.Nullable<decimal>) : Convert.ToDecimal(dtrRow["selo_joke_numeric_01"]);
            this.Campo_Livre_Numerico_02 = (dtrRow["selo_joke_numeric_02"].Equals(DBNull.Value)) ? default(System.Nullable<decimal>) : Convert.ToDecimal(dtrRow["selo_joke_numeric_02"]);
            // For example, a stored 1 gives Salvar_Sinal, while 0 or any other number gives
            // Salvar_Normal.
            this.Tipo_Fechamento = Convert.ToInt32(dtrRow["selo_tipo_fechamento"]) == 1 ? eTp_Fechamento.Salvar_Sinal : eTp_Fechamento.Salvar_Normal;
            this.Separacao= Convert.ToBoolean(dtrRow["selo_sepa"]);
            this.Data_Recebimento = _Pegar_Data(dtrRow["selo_data_recebimento"]);
            this.Funcionario_Administrativo_ID = dtrRow["selo_adm_empl_fkey"].ToString().Trim();
            this.Orcamento_ID = (!dtrRow["selo_sebu_id"].Equals(DBNull.Value)) ? Convert.ToInt32(dtrRow["selo_sebu_id"]) : Int32.MinValue;
            this.Selo_Poped_ID = dtrRow["selo_poped_id"].ToString();
            this.Empresa_ID = dtrRow["selo_ente"].ToString().Trim();
            this.Confirmacao_Data = _Pegar_Data(dtrRow["selo_confirmacao_data"]);
            this.Confirmacao_Observacoes = dtrRow["selo_confirmacao_memo"].ToString();
            this.Usuario_Criacao_ID = dtrRow["selo_owne_cuse_fkey"].ToString().Trim();
            // The creator object is cleared together with its key, so Usuario_Criacao loads the
            // user named by the new row.
            myUsuario_Criacao = null;
            this.Data_Criacao = _Pegar_Data(dtrRow["selo_owne_date_time"]);
            this.Data_Ultima_Alteracao = _Pegar_Data(dtrRow["selo_upda_date_time"]);
            // _Pegar_Sessao also covers Origem_ID, so these three columns may be missing from the
            // result set without an error.
            Sessao_Criacao_ID = _Pegar_Sessao(dtrRow, "selo_criacao_sessa_id");
            Sessao_Alteracao_ID = _Pegar_Sessao(dtrRow, "selo_alteracao_sessa_id");
            Origem_ID = _Pegar_Sessao(dtrRow, "selo_origem_id");
            // Read-only outside this method; Salvar never sends it.
            Filial_Faturamento_ID = dtrRow["selo_filial_faturamento"].ToString().Trim();

            #endregion

            #region IDs

            // Each key below is paired with clearing its cached object, so the lazy getters load
            // the object for the new key. Only these first two keys are trimmed, and the rest keep
            // their exact text.
            mySelo_emitente_comissao_cust_fkey = dtrRow["selo_emitente_comissao_cust_fkey"].ToString().Trim();
            myCliente_Emitente_Comissao = null;

            mySelo_redespacho_carr_fkey = dtrRow["selo_redespacho_carr_fkey"].ToString().Trim();
            myRedespacho = null;

            // The issuing seller key is written back without _Nulo, so an empty value here is
            // saved as an empty string.
            this.mySelo_efet_fkey = dtrRow["selo_sell_efet_fkey"].ToString();
            myVendedor_Emitente = null;

            this.mySelo_Cust_Fkey = dtrRow["selo_cust_fkey"].ToString();
            myCliente = null;

            this.mySelo_final_cust_fkey = dtrRow["selo_final_cust_fkey"].ToString();
            myCliente_Final_Indireto = null;

            this.mySelo_carr_fkey = dtrRow["selo_carr_fkey"].ToString();
            myTransportadora = null;

            this.mySelo_Sell_Fkey = dtrRow["selo_sell_fkey"].ToString();
            myVendedor_1 = null;

            this.mySelo_Sell2_Fkey = dtrRow["selo_sell2_fkey"].ToString();
            myVendedor_2 = null;

            this.mySelo_Sell3_Fkey = dtrRow["selo_sell3_fkey"].ToString();
            myVendedor_3 = null;

            this.mySelo_Sell4_Fkey = dtrRow["selo_sell4_fkey"].ToString();
            myVendedor_4 = null;

            // mySelo_Site feeds both Filial and the @selo_site parameter.
            this.mySelo_Site = dtrRow["selo_site"].ToString();
            myFilial = null;

            this.mySelo_Moty_Fkey = dtrRow["selo_moty_fkey"].ToString();
            myTipo_Movimento = null;

            // The freight-type Sigla is read here and later resolved with Carregar_Por_Sigla.
            this.mySelo_carr_paid = dtrRow["selo_carr_paid"].ToString();
            mySPED_Tipo_Frete = null;

            this.mySelo_cafl_fkey = dtrRow["selo_cafl_fkey"].ToString();
            myConta_Fluxo_Caixa = null;

            this.mySelo_tall_fkey = dtrRow["selo_tall_fkey"].ToString();
            myCondicao_Pagamento = null;

            this.mySelo_seri = dtrRow["selo_seri"].ToString();
            mySerie_Fiscal = null;

            this.mySelo_mone_fkey = dtrRow["selo_mone_fkey"].ToString();
            myMoeda_Estrangeira = null;

            // Holds the user stored in the row. Saves write the current myUsuario.ID instead, so
            // this value changes only on reload.
            this.mySelo_cuse_fkey = dtrRow["selo_cuse_fkey"].ToString();
            myUsuario_Ultima_Alteracao = null;

            this.mySelo_cana_fkey = dtrRow["selo_cana_fkey"].ToString();
            myCRM_Canal_Relacionamento = null;

            this.mySelo_sopo_fkey = dtrRow["selo_sopo_fkey"].ToString();
            myTipo_Pedido_Venda = null;

            // A NULL transport profile becomes Int32.MinValue, the sentinel Perfil_Transporte
            // checks before loading.
            if (!dtrRow["selo_ptran_id"].Equals(DBNull.Value))
            {
                mySelo_ptran_id = Convert.ToInt32(dtrRow["selo_ptran_id"]);
            }
            else
            {
                mySelo_ptran_id = Int32.MinValue;
            }
            myPerfil_Transporte = null;

            #endregion

            // Participants are dropped, so the next read of Participantes queries with the Pkey
            // just loaded.
            myParticipantes = null;

            // The object is marked as loaded only after every column has been copied. An exception
            // part-way through leaves the flag unchanged.
            this.myCarregado = true;
        }

        /// <summary>
        /// NULL gives DateTime.MinValue, and so does any date with year 1900 or earlier. For
        /// example, 1900-01-01 gives DateTime.MinValue and 2001-03-05 is returned as is. The
        /// cut-off matches _Nulo(DateTime).
        /// </summary>
        private static DateTime _Pegar_Data(object valor)
        {
            if (valor == null || valor.Equals(DBNull.Value))
            {
                return DateTime.MinValue;
            }

            DateTime dt = Convert.ToDateTime(valor);

            if (dt.Year > 1900)
            {
                return dt;
            }
            else
            {

                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// Returns Int32.MinValue when the result set has no such column or holds NULL, and
        /// otherwise the int value. This lets one method serve procedures whose result sets differ
        /// in these columns.
        /// </summary>
        private static int _Pegar_Sessao(DataRow dr, string sColuna)
        {
            if (!dr.Table.Columns.Contains(sColuna) || dr[sColuna].Equals(DBNull.Value))
            {
                return int.MinValue;
            }

            return Convert.ToInt32(dr[sColuna]);
        }

        /// <summary>
        /// Queries participant keys by the order's GUID, then builds and loads one participant
        /// object for each row, sharing this order's session and connection. Each participant costs
        /// its own Carregar call. An empty result gives an empty list, not null. These calls are
        /// not wrapped in Erros.Traduzir_Erro, so exceptions reach the caller unchanged.
        /// </summary>
        private void _Carregar_Participantes()
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Venda_Carregar_Participantes");
            objSP.Adicionar_Parametro("@sepa_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
            myConexao.Carregar_Stored_Procedure(objSP);

            myParticipantes = new List<clsPedido_Venda_Participante>();
            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsPedido_Venda_Participante objPP = new clsPedido_Venda_Participante(mySessao, myConexao);
                objPP.ID = dr["sepa_pkey"].ToString();
                objPP.Carregar();
                myParticipantes.Add(objPP);
            }
        }

        /// <summary>
        /// Needs Pkey and deletes by GUID. It returns true on success, and this code contains no
        /// path that returns false because failures are thrown. The object's fields, including ID,
        /// stay set afterwards, so a later Salvar takes the update path.
        /// </summary>
        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Venda_Excluir_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                return true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Atribuir uma nova transportadora ao meu pedido de venda.
        /// </summary>
        /// <param name="objTransportadora"></param>
        public void Alterar_Transportadora(clsTransportadora objTransportadora)
        {
            // Needs a saved order (a Pkey) and a non-null carrier. Both checks throw translated
            // exceptions before any database call.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (objTransportadora == null)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Transportadora"));
            }

            // Writes the carrier change straight to the database using objTransportadora.ID.
            // mySelo_carr_fkey and myTransportadora are not changed, so Transportadora and
            // Transportadora_ID keep their old values until Carregar. A later Salvar sends the old
            // key again.
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Venda_Alterar_Transportadora");
            objSP.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
            objSP.Adicionar_Parametro("@carr_pkey", SqlDbType.Char, objTransportadora.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Retorna uma string com todos os itens agrupados por NCM na seguinte formatacao:
        /// 25 Item 1, 2, 3, 4 - 64 Item 5
        /// </summary>
        /// <returns></returns>
        public string Pegar_Resumo_NCM()
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Venda_Pegar_Resumo_NCM");
            objSP.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
            myConexao.Carregar_Stored_Procedure(objSP);

            // "#" marks where the next separator goes. Tracing codes 25, 25, 64 with orders 1, 2,
            // 5: the first row gives "25 Item 1#". The second, with the same code, swaps "#" for
            // ", " to give "25 Item 1, 2#". The third swaps "#" for " - 64 Item " to give "25 Item
            // 1, 2 - 64 Item 5#". The final Replace then drops the last "#". With no rows the
            // result is an empty string.
            string sAux = "#";
            string sNCM = string.Empty;
            
            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Only consecutive rows with the same CALTARIX_Pegar_Numeros result are grouped. A
                // code that appears again after a different one starts a new group, so the
                // procedure's row order decides the grouping.
                if (dr["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros() != sNCM)
                {
                    // A length of 1 means the string is still just "#", so the first group gets no
                    // leading " - ".
                    if (sAux.Length > 1)
                    {
                        sAux = sAux.Replace("#", " - " + dr["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros() + " Item ");
                    }
                    else
                    {
                        sAux = sAux.Replace("#", dr["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros() + " Item ");
                    }

                    sNCM = dr["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros();
                }
                else
                {
                    sAux = sAux.Replace("#", ", ");
                }

                // Appends the row's order number followed by a fresh "#" placeholder for the next
                // row.
                sAux += dr["seli_orde"].ToString() + "#";
            }

            sAux = sAux.Replace("#", string.Empty);

            return sAux;
        }
        #region Interface
        
        /// <summary>
        /// Explicit interface members map IVenda_Cabecalho names onto this class's differently
        /// named properties without adding storage.
        /// </summary>
        DateTime IVenda_Cabecalho.Data_Emissao { get => Emissao; set => Emissao = value; }
        string IVenda_Cabecalho.Observacoes_Prazo_Entrega { get => this.Prazo_Entrega; set => this.Prazo_Entrega = value; }
        string IVenda_Cabecalho.Observacoes_Certificado_Qualidade { get => this.Selo_Certificado; set => this.Selo_Certificado = value; }
        string IVenda_Cabecalho.Transportadora_Endereco_Complemento { get => Transportadora_Endereco_Compplemento; set => Transportadora_Endereco_Compplemento = value; }
        #endregion

        #endregion

        #region Objetos

        /// <summary>
        /// Returns the raw customer key, which may be empty; reading it does not touch the
        /// database.
        /// </summary>
        public string Cliente_ID
        {
            get
            {
                return mySelo_Cust_Fkey;
            }
        }

        /// <summary>
        /// Loads the customer the first time it is read. While myConexao is open it shares that
        /// connection. Otherwise the customer gets its own connection from String_Conexao and
        /// closes it after loading, leaving myConexao as it was. The test is != String.Empty, not
        /// IsNullOrWhiteSpace, so a key of spaces still triggers a load. A held object is returned
        /// without being compared to the key.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                if (this.myCliente == null && mySelo_Cust_Fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = this.mySelo_Cust_Fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = this.mySelo_Cust_Fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }

                return myCliente;
            }
            set
            {
                // Unlike most setters here, it has no null branch and reads the key from the
                // value, so it expects a non-null customer.
                myCliente = value;
                mySelo_Cust_Fkey = myCliente.ID;
            }
        }

        public string Cliente_Final_Indireto_ID
        {
            get
            {
                return mySelo_final_cust_fkey;
            }
        }

        /// <summary>
        /// Loads and caches the final indirect customer like Cliente does, including the
        /// exact-empty key test. The setter also reads .ID without a null branch.
        /// </summary>
        public clsCliente Cliente_Final_Indireto
        {
            get
            {
                if (this.myCliente_Final_Indireto == null && mySelo_final_cust_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente_Final_Indireto = new clsCliente(mySessao, myConexao);
                        myCliente_Final_Indireto.ID = mySelo_final_cust_fkey;
                        myCliente_Final_Indireto.Carregar();
                    }
                    else
                    {
                        myCliente_Final_Indireto = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente_Final_Indireto.ID = mySelo_final_cust_fkey;
                        myCliente_Final_Indireto.Carregar();
                        myCliente_Final_Indireto.Conexao.Fechar();
                    }
                }

                return myCliente_Final_Indireto;
            }
            set
            {
                myCliente_Final_Indireto = value;
                mySelo_final_cust_fkey = myCliente_Final_Indireto.ID;
            }
        }

        public string Transportadora_ID
        {
            get
            {
                return mySelo_carr_fkey;
            }
        }

        /// <summary>
        /// Loads the carrier on first read when the key is not blank, with the same
        /// open-or-own-connection choice as Cliente. Setting null clears the key to an empty
        /// string, which the save path writes as NULL.
        /// </summary>
        public clsTransportadora Transportadora
        {
            get
            {
                if (this.myTransportadora == null && !mySelo_carr_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao);
                        myTransportadora.ID = this.mySelo_carr_fkey;
                        myTransportadora.Carregar();
                    }
                    else
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao.String_Conexao);
                        myTransportadora.ID = this.mySelo_carr_fkey;
                        myTransportadora.Carregar();
                        myTransportadora.Conexao.Fechar();
                    }
                }

                return myTransportadora;
            }
            set
            {
                myTransportadora = value;

                if (value != null)
                {
                    mySelo_carr_fkey = myTransportadora.ID;
                }
                else
                {
                    mySelo_carr_fkey = string.Empty;
                }
            }
        }

        public string Redespacho_ID
        {
            get
            {
                return mySelo_redespacho_carr_fkey;
            }
        }

        /// <summary>
        /// Redirected-carrier counterpart of Transportadora. A blank key loads nothing, and setting
        /// null makes the next save write NULL through _Nulo.
        /// </summary>
        public clsTransportadora Redespacho
        {
            get
            {
                if (this.myRedespacho== null && !mySelo_redespacho_carr_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRedespacho = new clsTransportadora(mySessao, myConexao);
                        myRedespacho.ID = this.mySelo_redespacho_carr_fkey;
                        myRedespacho.Carregar();
                    }
                    else
                    {
                        myRedespacho = new clsTransportadora(mySessao, myConexao.String_Conexao);
                        myRedespacho.ID = this.mySelo_redespacho_carr_fkey;
                        myRedespacho.Carregar();
                        myRedespacho.Conexao.Fechar();
                    }
                }

                return myRedespacho;
            }
            set
            {
                myRedespacho = value;

                if (value != null)
                {
                    mySelo_redespacho_carr_fkey = myRedespacho.ID;
                }
                else
                {
                    mySelo_redespacho_carr_fkey = string.Empty;
                }
            }
        }

        public string Vendedor_1_ID
        {
            get
            {
                return mySelo_Sell_Fkey;
            }
        }

        /// <summary>
        /// Seller 1 is loaded on demand like the carrier. Setting null clears the key to an empty
        /// string, but seller 1 is written without _Nulo, so the save stores an empty string, not
        /// NULL.
        /// </summary>
        public clsVendedor Vendedor_1
        {
            get
            {
                if (this.myVendedor_1 == null && !mySelo_Sell_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor_1 = new clsVendedor(mySessao, myConexao);
                        myVendedor_1.ID = this.mySelo_Sell_Fkey;
                        myVendedor_1.Carregar();
                    }
                    else
                    {
                        myVendedor_1 = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_1.ID = this.mySelo_Sell_Fkey;
                        myVendedor_1.Carregar();
                        myVendedor_1.Conexao.Fechar();
                    }
                }

                return myVendedor_1;
            }
            set
            {
                myVendedor_1 = value;

                if (value != null)
                {
                    mySelo_Sell_Fkey = myVendedor_1.ID;
                }
                else
                {
                    mySelo_Sell_Fkey = string.Empty;
                }
            }
        }

        public string Vendedor_2_ID
        {
            get
            {
                return mySelo_Sell2_Fkey;
            }
        }

        /// <summary>
        /// Seller 2 is loaded on demand. Setting null makes the next save write NULL, because this
        /// key passes through _Nulo.
        /// </summary>
        public clsVendedor Vendedor_2
        {
            get
            {
                if (this.myVendedor_2 == null && !mySelo_Sell2_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor_2 = new clsVendedor(mySessao, myConexao);
                        myVendedor_2.ID = this.mySelo_Sell2_Fkey;
                        myVendedor_2.Carregar();
                    }
                    else
                    {
                        myVendedor_2 = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_2.ID = this.mySelo_Sell2_Fkey;
                        myVendedor_2.Carregar();
                        myVendedor_2.Conexao.Fechar();
                    }
                }

                return myVendedor_2;
            }
            set
            {
                myVendedor_2 = value;

                if (value != null)
                {
                    mySelo_Sell2_Fkey = myVendedor_2.ID;
                }
                else
                {
                    mySelo_Sell2_Fkey = string.Empty;
                }
            }
        }

        public string Vendedor_3_ID
        {
            get
            {
                return mySelo_Sell3_Fkey;
            }
        }

        /// <summary>
        /// Seller 3 is loaded and cleared the same way as seller 2, with a blank key saved as NULL.
        /// </summary>
        public clsVendedor Vendedor_3
        {
            get
            {
                if (this.myVendedor_3 == null && !mySelo_Sell3_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor_3 = new clsVendedor(mySessao, myConexao);
                        myVendedor_3.ID = this.mySelo_Sell3_Fkey;
                        myVendedor_3.Carregar();
                    }
                    else
                    {
                        myVendedor_3 = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_3.ID = this.mySelo_Sell3_Fkey;
                        myVendedor_3.Carregar();
                        myVendedor_3.Conexao.Fechar();
                    }
                }

                return myVendedor_3;
            }
            set
            {
                myVendedor_3 = value;

                if (value != null)
                {
                    mySelo_Sell3_Fkey = myVendedor_3.ID;
                }
                else
                {
                    mySelo_Sell3_Fkey = string.Empty;
                }
            }
        }

        public string Vendedor_4_ID
        {
            get
            {
                return mySelo_Sell4_Fkey;
            }
        }

        /// <summary>
        /// Seller 4 is loaded and cleared the same way as seller 2, with a blank key saved as NULL.
        /// </summary>
        public clsVendedor Vendedor_4
        {
            get
            {
                if (this.myVendedor_4 == null && !mySelo_Sell4_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor_4 = new clsVendedor(mySessao, myConexao);
                        myVendedor_4.ID = this.mySelo_Sell4_Fkey;
                        myVendedor_4.Carregar();
                    }
                    else
                    {
                        myVendedor_4 = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_4.ID = this.mySelo_Sell4_Fkey;
                        myVendedor_4.Carregar();
                        myVendedor_4.Conexao.Fechar();
                    }
                }

                return myVendedor_4;
            }
            set
            {
                myVendedor_4 = value;

                if (value != null)
                {
                    mySelo_Sell4_Fkey = myVendedor_4.ID;
                }
                else
                {
                    mySelo_Sell4_Fkey = string.Empty;
                }
            }
        }

        public string Vendedor_Emitente_ID
        {
            get
            {
                return mySelo_efet_fkey;
            }
        }

        /// <summary>
        /// The issuing seller is loaded on demand. Its key is written without _Nulo, so clearing it
        /// stores an empty string.
        /// </summary>
        public clsVendedor Vendedor_Emitente
        {
            get
            {
                if (this.myVendedor_Emitente == null && !mySelo_efet_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor_Emitente = new clsVendedor(mySessao, myConexao);
                        myVendedor_Emitente.ID = this.mySelo_efet_fkey;
                        myVendedor_Emitente.Carregar();
                    }
                    else
                    {
                        myVendedor_Emitente = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_Emitente.ID = this.mySelo_efet_fkey;
                        myVendedor_Emitente.Carregar();
                        myVendedor_Emitente.Conexao.Fechar();
                    }
                }

                return myVendedor_Emitente;
            }
            set
            {
                myVendedor_Emitente = value;

                if (value != null)
                {
                    mySelo_efet_fkey = myVendedor_Emitente.ID;
                }
                else
                {
                    mySelo_efet_fkey = string.Empty;
                }
            }
        }

        public string Filial_ID
        {
            get
            {
                return mySelo_Site;
            }
        }

        public clsFilial Filial
        {
            get
            {
                if (this.myFilial == null && !mySelo_Site.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = this.mySelo_Site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = this.mySelo_Site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }

                return myFilial;
            }
            set
            {
                myFilial = value;

                if (value != null)
                {
                    mySelo_Site = myFilial.ID;
                }
                else
                {
                    mySelo_Site = string.Empty;
                }
            }
        }

        public string Tipo_Movimento_ID
        {
            get
            {
                return mySelo_Moty_Fkey;
            }
        }

        /// <summary>
        /// Loads the movement type through its Pkey property, not an ID, and the setter copies Pkey
        /// back. The key is sent without _Nulo.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if (this.myTipo_Movimento == null && !mySelo_Moty_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento.Pkey = this.mySelo_Moty_Fkey;
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = this.mySelo_Moty_Fkey;
                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }

                return myTipo_Movimento;
            }
            set
            {
                myTipo_Movimento = value;

                if (value != null)
                {
                    mySelo_Moty_Fkey = myTipo_Movimento.Pkey;
                }
                else
                {
                    mySelo_Moty_Fkey = string.Empty;
                }
            }
        }

        public string Usuario_Ultima_Alteracao_ID
        {
            get
            {
                return mySelo_cuse_fkey;
            }
        }

        /// <summary>
        /// Read-only and based on the key loaded from the row. Because saves write the current
        /// user, this can show an older user until the next Carregar.
        /// </summary>
        public clsUsuario Usuario_Ultima_Alteracao
        {
            get
            {
                if (this.myUsuario_Ultima_Alteracao == null && !mySelo_cuse_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUsuario_Ultima_Alteracao = new clsUsuario(mySessao, myConexao);
                        myUsuario_Ultima_Alteracao.ID = this.mySelo_cuse_fkey;
                        myUsuario_Ultima_Alteracao.Carregar();
                    }
                    else
                    {
                        myUsuario_Ultima_Alteracao = new clsUsuario(mySessao, myConexao.String_Conexao);
                        myUsuario_Ultima_Alteracao.ID = this.mySelo_cuse_fkey;
                        myUsuario_Ultima_Alteracao.Carregar();
                        myUsuario_Ultima_Alteracao.Conexao.Fechar();
                    }
                }

                return myUsuario_Ultima_Alteracao;
            }
        }

        public string Serie_Fiscal_ID
        {
            get
            {
                return mySelo_seri;
            }
        }

        public clsSerie_Fiscal Serie_Fiscal
        {
            get
            {
                if (this.mySerie_Fiscal == null && !mySelo_seri.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySerie_Fiscal = new clsSerie_Fiscal(mySessao, myConexao);
                        mySerie_Fiscal.ID = this.mySelo_seri;
                        mySerie_Fiscal.Carregar();
                    }
                    else
                    {
                        mySerie_Fiscal = new clsSerie_Fiscal(mySessao, myConexao.String_Conexao);
                        mySerie_Fiscal.ID = this.mySelo_seri;
                        mySerie_Fiscal.Carregar();
                        mySerie_Fiscal.Conexao.Fechar();
                    }
                }

                return mySerie_Fiscal;
            }
            set
            {
                mySerie_Fiscal = value;

                if (value != null)
                {
                    mySelo_seri = mySerie_Fiscal.ID;
                }
                else
                {
                    mySelo_seri = string.Empty;
                }
            }
        }

        public string Condicao_Pagamento_ID
        {
            get
            {
                return mySelo_tall_fkey;
            }
        }

        /// <summary>
        /// Loads the payment condition from mySelo_tall_fkey. Clearing it makes the next save write
        /// NULL.
        /// </summary>
        public clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                if (this.myCondicao_Pagamento == null && !mySelo_tall_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao);
                        myCondicao_Pagamento.ID = this.mySelo_tall_fkey;
                        myCondicao_Pagamento.Carregar();
                    }
                    else
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao.String_Conexao);
                        myCondicao_Pagamento.ID = this.mySelo_tall_fkey;
                        myCondicao_Pagamento.Carregar();
                        myCondicao_Pagamento.Conexao.Fechar();
                    }
                }

                return myCondicao_Pagamento;
            }
            set
            {
                myCondicao_Pagamento = value;

                if (value != null)
                {
                    mySelo_tall_fkey = myCondicao_Pagamento.ID;
                }
                else
                {
                    mySelo_tall_fkey = string.Empty;
                }
            }
        }

        public string Conta_Fluxo_Caixa_ID
        {
            get
            {
                return mySelo_cafl_fkey;
            }
        }

        /// <summary>
        /// Uses mySelo_cafl_fkey (selo_cafl_fkey), which is a different column from Conta_Fluxo_ID
        /// (selo_foac_fkey). The two are not kept in step.
        /// </summary>
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            get
            {
                if (this.myConta_Fluxo_Caixa == null && !mySelo_cafl_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao);
                        myConta_Fluxo_Caixa.ID = this.mySelo_cafl_fkey;
                        myConta_Fluxo_Caixa.Carregar();
                    }
                    else
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao.String_Conexao);
                        myConta_Fluxo_Caixa.ID = this.mySelo_cafl_fkey;
                        myConta_Fluxo_Caixa.Carregar();
                        myConta_Fluxo_Caixa.Conexao.Fechar();
                    }
                }

                return myConta_Fluxo_Caixa;
            }
            set
            {
                myConta_Fluxo_Caixa = value;

                if (value != null)
                {
                    mySelo_cafl_fkey = myConta_Fluxo_Caixa.ID;
                }
                else
                {
                    mySelo_cafl_fkey = string.Empty;
                }
            }
        }

        public string SPED_Tipo_Frete_Sigla
        {
            get
            {
                return mySelo_carr_paid;
            }
        }

        /// <summary>
        /// Finds the freight type by Sigla with Carregar_Por_Sigla instead of Carregar, and the
        /// setter copies Sigla back into mySelo_carr_paid.
        /// </summary>
        public clsSPED_Tipo_Frete SPED_Tipo_Frete
        {
            get
            {
                if (this.mySPED_Tipo_Frete == null && !mySelo_carr_paid.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySPED_Tipo_Frete = new clsSPED_Tipo_Frete(mySessao, myConexao);
                        mySPED_Tipo_Frete.Sigla = this.mySelo_carr_paid;
                        mySPED_Tipo_Frete.Carregar_Por_Sigla();
                    }
                    else
                    {
                        mySPED_Tipo_Frete = new clsSPED_Tipo_Frete(mySessao, myConexao.String_Conexao);
                        mySPED_Tipo_Frete.Sigla = this.mySelo_carr_paid;
                        mySPED_Tipo_Frete.Carregar_Por_Sigla();
                        mySPED_Tipo_Frete.Conexao.Fechar();
                    }
                }

                return mySPED_Tipo_Frete;
            }
            set
            {
                mySPED_Tipo_Frete = value;

                if (value != null)
                {
                    mySelo_carr_paid = mySPED_Tipo_Frete.Sigla;
                }
                else
                {
                    mySelo_carr_paid = string.Empty;
                }
            }
        }

        public string Moeda_Estrangeira_ID
        {
            get
            {
                return mySelo_mone_fkey;
            }
        }

        public clsMoeda Moeda_Estrangeira
        {
            get
            {
                if (this.myMoeda_Estrangeira == null && !mySelo_mone_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMoeda_Estrangeira = new clsMoeda(mySessao, myConexao);
                        myMoeda_Estrangeira.Pkey = this.mySelo_mone_fkey;
                        myMoeda_Estrangeira.Carregar();
                    }
                    else
                    {
                        myMoeda_Estrangeira = new clsMoeda(mySessao, myConexao.String_Conexao);
                        myMoeda_Estrangeira.Pkey = this.mySelo_mone_fkey;
                        myMoeda_Estrangeira.Carregar();
                        myMoeda_Estrangeira.Conexao.Fechar();
                    }
                }

                return myMoeda_Estrangeira;
            }
            set
            {
                myMoeda_Estrangeira = value;

                if (value != null)
                {
                    mySelo_mone_fkey = myMoeda_Estrangeira.Pkey;
                }
                else
                {
                    mySelo_mone_fkey = string.Empty;
                }
            }
        }

        public string CRM_Canal_Relacionamento_ID
        {
            get
            {
                return mySelo_cana_fkey;
            }
        }

        /// <summary>
        /// Loads the relationship channel from mySelo_cana_fkey. A blank key is saved as NULL.
        /// </summary>
        public clsCRM_Canal CRM_Canal_Relacionamento
        {
            get
            {
                if (this.myCRM_Canal_Relacionamento == null && !mySelo_cana_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCRM_Canal_Relacionamento = new clsCRM_Canal(mySessao, myConexao);
                        myCRM_Canal_Relacionamento.ID = this.mySelo_cana_fkey;
                        myCRM_Canal_Relacionamento.Carregar();
                    }
                    else
                    {
                        myCRM_Canal_Relacionamento = new clsCRM_Canal(mySessao, myConexao.String_Conexao);
                        myCRM_Canal_Relacionamento.ID = this.mySelo_cana_fkey;
                        myCRM_Canal_Relacionamento.Carregar();
                        myCRM_Canal_Relacionamento.Conexao.Fechar();
                    }
                }

                return myCRM_Canal_Relacionamento;
            }
            set
            {
                myCRM_Canal_Relacionamento = value;

                if (value != null)
                {
                    mySelo_cana_fkey = myCRM_Canal_Relacionamento.ID;
                }
                else
                {
                    mySelo_cana_fkey = string.Empty;
                }
            }
        }

        public string Tipo_Pedido_Venda_ID
        {
            get
            {
                return mySelo_sopo_fkey;
            }
        }

        /// <summary>
        /// Loads the sales-order type from mySelo_sopo_fkey. A blank key is saved as NULL.
        /// </summary>
        public clsTipo_Pedido_Venda Tipo_Pedido_Venda
        {
            get
            {
                if (this.myTipo_Pedido_Venda == null && !mySelo_sopo_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Pedido_Venda = new clsTipo_Pedido_Venda(mySessao, myConexao);
                        myTipo_Pedido_Venda.ID = this.mySelo_sopo_fkey;
                        myTipo_Pedido_Venda.Carregar();
                    }
                    else
                    {
                        myTipo_Pedido_Venda = new clsTipo_Pedido_Venda(mySessao, myConexao.String_Conexao);
                        myTipo_Pedido_Venda.ID = this.mySelo_sopo_fkey;
                        myTipo_Pedido_Venda.Carregar();
                        myTipo_Pedido_Venda.Conexao.Fechar();
                    }
                }

                return myTipo_Pedido_Venda;
            }
            set
            {
                myTipo_Pedido_Venda = value;

                if (value != null)
                {
                    mySelo_sopo_fkey = myTipo_Pedido_Venda.ID;
                }
                else
                {
                    mySelo_sopo_fkey = string.Empty;
                }
            }
        }

        public int Perfil_Transporte_ID
        {
            get
            {
                return mySelo_ptran_id;
            }
        }

        /// <summary>
        /// The key is an int, so Int32.MinValue, not a blank string, means none. Setting null
        /// restores that value, which the save writes as NULL.
        /// </summary>
        public clsPerfil_Transporte Perfil_Transporte
        {
            get
            {
                if (this.myPerfil_Transporte == null && mySelo_ptran_id != Int32.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPerfil_Transporte = new clsPerfil_Transporte(mySessao, myConexao);
                        myPerfil_Transporte.ID = this.mySelo_ptran_id;
                        myPerfil_Transporte.Carregar();
                    }
                    else
                    {
                        myPerfil_Transporte = new clsPerfil_Transporte(mySessao, myConexao.String_Conexao);
                        myPerfil_Transporte.ID = this.mySelo_ptran_id;
                        myPerfil_Transporte.Carregar();
                        myPerfil_Transporte.Conexao.Fechar();
                    }
                }

                return myPerfil_Transporte;
            }
            set
            {
                myPerfil_Transporte = value;

                if (value != null)
                {
                    mySelo_ptran_id = myPerfil_Transporte.ID;
                }
                else
                {
                    mySelo_ptran_id = Int32.MinValue;
                }
            }
        }


        public string Cliente_Emitente_Comissao_ID
        {
            get
            {
                return mySelo_emitente_comissao_cust_fkey;
            }
        }

        /// <summary>
        /// Loads the customer tied to the issuer commission. Clearing it gives an empty key that
        /// the save writes as NULL.
        /// </summary>
        public clsCliente Cliente_Emitente_Comissao
        {
            get
            {
                if (this.myCliente_Emitente_Comissao == null && !mySelo_emitente_comissao_cust_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente_Emitente_Comissao = new clsCliente(mySessao, myConexao);
                        myCliente_Emitente_Comissao.ID = this.mySelo_emitente_comissao_cust_fkey;
                        myCliente_Emitente_Comissao.Carregar();
                    }
                    else
                    {
                        myCliente_Emitente_Comissao = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente_Emitente_Comissao.ID = this.mySelo_emitente_comissao_cust_fkey;
                        myCliente_Emitente_Comissao.Carregar();
                        myCliente_Emitente_Comissao.Conexao.Fechar();
                    }
                }

                return myCliente_Emitente_Comissao;
            }
            set
            {
                myCliente_Emitente_Comissao = value;

                if (value != null)
                {
                    mySelo_emitente_comissao_cust_fkey = myCliente_Emitente_Comissao.ID;
                }
                else
                {
                    mySelo_emitente_comissao_cust_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Read-only and loaded from Usuario_Criacao_ID, which only _Carregar_Campos sets. Like the
        /// other getters, it returns a held object without checking it against the current key.
        /// </summary>
        public clsUsuario Usuario_Criacao
        {
            get
            {
                if (myUsuario_Criacao == null && !Usuario_Criacao_ID.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUsuario_Criacao = new clsUsuario(mySessao, myConexao);
                        myUsuario_Criacao.ID = this.Usuario_Criacao_ID;
                        myUsuario_Criacao.Carregar();
                    }
                    else
                    {
                        myUsuario_Criacao = new clsUsuario(mySessao, myConexao.String_Conexao);
                        myUsuario_Criacao.ID = this.Usuario_Criacao_ID;
                        myUsuario_Criacao.Carregar();
                        myUsuario_Criacao.Conexao.Fechar();
                    }
                }

                return myUsuario_Criacao;
            }
        }
        #endregion
    }
}
