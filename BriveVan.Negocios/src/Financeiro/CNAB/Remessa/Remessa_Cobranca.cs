using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Objetos;
using BriveVan.Objetos.CNAB;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
  /// <summary>
  /// Remessa de cobrança de uma conta bancária, em CNAB 240 ou 400.
  /// Carregar_Contas(): as contas que podem gerar remessa de cobrança.
  /// Carregar_Titulos(): carrega os títulos escolhidos e, com a conta já definida, os valida.
  /// Definir_Conta(): carrega a conta, seus parâmetros de CNAB e a pasta, pega o gerador do
  /// banco e valida os títulos sob ela.
  /// Marcar(): marca ou desmarca o título para a remessa.
  /// Validar(): confere conta, títulos, nome do arquivo e o gerador do banco, sem gravar.
  /// Sugerir_Nome_Arquivo(): o nome que o sistema dá ao arquivo.
  /// Gerar(): grava a remessa e os títulos marcados nela, e guarda o arquivo montado pelo
  /// gerador do banco.
  /// Salvar_Arquivo(): salva o arquivo no caminho escolhido (nunca substitui).
  /// Usar_Pasta(): a pasta do arquivo, só na memória.
  /// Gravar_Pasta(): grava essa pasta na conta.
  /// </summary>
  public class Remessa_Cobranca : ClasseBaseConexao
  {
    #region   Variáveis de Classe Privadas

      /// <summary>
      /// The custom file-name procedure is optional. _Nome_Customizado checks for it by this same
      /// name through OBJECT_ID before calling it, so the literal there and this constant have to
      /// change together.
      /// </summary>
      private const string cntSP_Nome_Customizado = "SP_INTERCEPTACAO_FLUXO_FINANCEIRO_CNAB_FILENAME_V01";

      /// <summary>
      /// Compared with Banco_Codigo, which is stored trimmed. For this bank, Sugerir_Nome_Arquivo
      /// and Gerar both replace the chosen name with one built from the file sequence.
      /// </summary>
      private const string cntBanco_Inter = "077";

      /// <summary>
      /// Windows-1252 code page. Every character of the generated CNAB text is turned into single
      /// bytes with it before the file is stored in the database.
      /// </summary>
      private static readonly Encoding myEncoding = Encoding.GetEncoding(1252);

    #endregion

    #region Propriedades Públicas

      public bool Existe_Tipo_Cobranca { get; private set; }

      public clsConta_Bancaria Conta { get; private set; }

      public bool Imprime_Boleto_Local { get; private set; }

      public IGerador_Remessa Gerador { get; private set; }

      /// <summary>
      /// False when Geradores_Remessa has no generator for this bank and CNAB type. _Validar then
      /// refuses the remittance as "not ported".
      /// </summary>
      public bool Banco_Portado
      {
        get
        {
          return Gerador != null;
        }
      }

      /// <summary>
      /// Builds a new list on every read. In Gerar, the context keeps one snapshot, so the file and
      /// the recorded items come from the same titles.
      /// </summary>
      public List<Titulo_Remessa> Marcados
      {
        get
        {
          return Titulos.Where(x => x.GridCol_Marcado).ToList();
        }
      }

      /// <summary>
      /// Adds the open (net) value, the same value recorded per item in Gerar, not Valor_Emissao.
      /// </summary>
      public decimal Total_Marcado
      {
        get
        {
          return Marcados.Sum(x => x.GridCol_Valor);
        }
      }

      public bool Gerada { get; private set; }

      public long Sequencial_Arquivo { get; private set; }

      public byte[] Arquivo { get; private set; }

      #endregion

    #region Propriedades de Saída

      public List<Titulo_Remessa> Titulos { get; private set; } = new List<Titulo_Remessa>();

      public int Conta_ID { get; private set; } = int.MinValue;

      public string Conta_Pkey { get; private set; } = string.Empty;

      public string Banco_Codigo { get; private set; } = string.Empty;

      public string Tipo_CNAB { get; private set; } = string.Empty;

      public string Pasta { get; private set; } = string.Empty;

      public Dictionary<string, string> Parametros { get; private set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

      public string Remessa_ID { get; private set; } = string.Empty;

      public string Nome_Arquivo { get; private set; } = string.Empty;

      public string Caminho_Salvo { get; private set; } = string.Empty;

    #endregion

    #region Métodos  de Construção

      public Remessa_Cobranca(Objetos.clsSessao objSessao)
        : base(objSessao)
      { }

      public Remessa_Cobranca(Objetos.clsSessao objSessao, string sString_Conexao)
        : base(objSessao, sString_Conexao)
      { }

      public Remessa_Cobranca(Objetos.clsSessao objSessao, ConexaoSqlClient objConexao)
        : base(objSessao, objConexao)
      { }

    #endregion

    #region Métodos Públicos

      /// <summary>
      /// Carrega as contas que podem gerar remessa de cobrança pelo próprio sistema.
      /// </summary>
      public static DataTable Carregar_Contas(ConexaoSqlClient objConexao)
      {
        // Static and uses the connection it is given, so it needs no account or titles loaded on
        // an instance.
        Stored_Procedure objStored_Procedure;

          objStored_Procedure = new Stored_Procedure("sp_Negocios_Remessa_Cobranca_Contas_Carregar");
          objConexao.Carregar_Stored_Procedure(objStored_Procedure);

          return objStored_Procedure.Retorno_DataSet.Tables[0];
      }

      /// <summary>
      /// Carrega os títulos da remessa, lidos do banco de dados. Com a conta já escolhida,
      /// os títulos são validados sob ela.
      /// </summary>
      public Exception Carregar_Titulos(IEnumerable<string> listTitulos)
      {
        try 
        {
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
              return new MensagemInformativa_Exception("Não há conexão aberta para carregar os títulos da remessa.");

            Stored_Procedure objStored_Procedure;
            List<string>     listPkeys;

              // Blank keys are dropped, and the rest are trimmed and deduplicated before joining.
              // So ", A , A" sends "A" once, and a list of only blanks returns the message below
              // without calling the database.
              listPkeys = (listTitulos ?? new List<string>()).Where(x => !string.IsNullOrWhiteSpace(x))
                                                             .Select(x => x.Trim()).Distinct().ToList();
              if (listPkeys.Count == 0)
                return new MensagemInformativa_Exception("Marque um ou mais títulos a receber para a remessa.");

              objStored_Procedure = new Stored_Procedure("sp_Negocios_Remessa_Cobranca_Titulos_Carregar");
              objStored_Procedure.Adicionar_Parametro("@Titulos", SqlDbType.VarChar, string.Join(",", listPkeys), false);

              myConexao.Carregar_Stored_Procedure(objStored_Procedure);

              // Replaces the whole list, which drops any earlier marks. When an account is already
              // chosen, the titles are validated again below and the fit ones come back marked.
              Titulos = new List<Titulo_Remessa>();
              foreach (DataRow dr in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
              {
                Titulos.Add(_Titulo(dr));
              }
              // Needs a second result set with at least one row. When false, the payment-type
              // check in _Validar_Titulos is skipped for every title.
              Existe_Tipo_Cobranca = Convert.ToBoolean(objStored_Procedure.Retorno_DataSet.Tables[1].Rows[0]["Existe_Tipo_Cobranca"]);

              if (Titulos.Count == 0)
                return new MensagemInformativa_Exception("Os títulos marcados não foram localizados.");

              // Without an account, titles keep the state set by _Titulo. Definir_Conta validates
              // them later.
              if (Conta != null)
                _Validar_Titulos();

              return null;
        }
        catch (Exception ex)
        {
          return ex;
        }
      }

      /// <summary>
      /// Monta o título da remessa a partir da linha lida do banco de dados.
      /// </summary>
      private static Titulo_Remessa _Titulo(DataRow dr)
      {
        // Keys are trimmed here because Marcar, Precisa_Confirmar and the boleto-account check
        // compare with trimmed keys. A null date becomes DateTime.MinValue, which _Validar_Titulos
        // treats as overdue.
        return new Titulo_Remessa()
        {
          Pkey                    = dr["Pkey"].ToString().Trim(),
          ID                      = Convert.ToInt32(dr["ID"]),
          GridCol_Documento       = dr["Documento"].ToString(),
          Ano                     = dr["Ano"].ToString(),
          Codigo                  = dr["Codigo"].ToString(),
          GridCol_Valor           = Convert.ToDecimal(dr["Valor_Liquido"]),
          Valor_Emissao           = Convert.ToDecimal(dr["Valor_Emissao"]),
          GridCol_Vencimento      = dr["Vencimento"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["Vencimento"]),
          Emissao                 = dr["Emissao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["Emissao"]),
          GridCol_Nosso_Numero    = dr["Nosso_Numero"].ToString(),
          Boleto_Conta_Pkey       = dr["Boleto_Conta_Pkey"].ToString().Trim(),
          Boleto_Conta_Rotulo     = dr["Boleto_Conta_Rotulo"].ToString().Trim(),
          Tipo_Pagamento          = dr["Tipo_Pagamento"].ToString(),
          Tipo_Cobranca           = Convert.ToBoolean(dr["Tipo_Cobranca"]),
          Cliente_ID              = dr["Cliente_ID"].ToString().Trim(),
          GridCol_Cliente         = dr["Cliente_Nome"].ToString(),
          Cliente_Pessoa_Juridica = Convert.ToInt32(dr["Cliente_Pessoa_Juridica"]) != 0,
          Cliente_CPF_CNPJ        = dr["Cliente_CPF_CNPJ"].ToString(),
          Cobranca_Endereco       = dr["Cobranca_Endereco"].ToString(),
          Cobranca_Numero         = dr["Cobranca_Numero"].ToString(),
          Cobranca_Complemento    = dr["Cobranca_Complemento"].ToString(),
          Cobranca_Bairro         = dr["Cobranca_Bairro"].ToString(),
          Cobranca_CEP            = dr["Cobranca_CEP"].ToString(),
          Cobranca_Cidade         = dr["Cobranca_Cidade"].ToString(),
          Cobranca_UF             = dr["Cobranca_UF"].ToString(),
          Cobranca_Email          = dr["Cobranca_Email"].ToString(),
          Filial_ID               = dr["Filial_ID"].ToString(),
          Aguardando_Retorno      = Convert.ToBoolean(dr["Aguardando_Retorno"]),
          Ultimo_Arquivo_Data     = dr["Ultimo_Arquivo_Data"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["Ultimo_Arquivo_Data"])
        };
      }

      /// <summary>
      /// Define a conta da remessa: carrega a conta, seus parâmetros de CNAB e a pasta,
      /// pega o gerador do banco e revalida os títulos sob ela — o que o sistema
      /// já sabe recusar aparece recusado.
      /// </summary>
      public Exception Definir_Conta(int iConta_ID)
      {
        try
        {
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
              return new MensagemInformativa_Exception("Não há conexão aberta para carregar a conta da remessa.");

            clsConta_Bancaria objConta;
            Dictionary<string,string> dctParametros;
            string sTipo_CNAB;

              // Cleared first. Any refusal or exception below leaves no account, no generator, and
              // every title Sem_Conta and unmarked, so nothing from an earlier account can be
              // generated.
              _Limpar_Conta();

              objConta = new clsConta_Bancaria(mySessao, myConexao);
              objConta.ID = iConta_ID;
              if (!objConta.Carregar())
                return new MensagemInformativa_Exception("A conta bancária não foi localizada.");

              // Accounts tied to a customer or supplier are refused before their CNAB parameters
              // are even read.
              if (objConta.Cliente != null || objConta.Fornecedor != null)
                return new MensagemInformativa_Exception("Conta de crédito de cliente ou de fornecedor não gera remessa de cobrança.");

              if (objConta.Data_Encerramento != DateTime.MinValue)
                return new MensagemInformativa_Exception("A conta foi encerrada em " + $"{objConta.Data_Encerramento:dd/MM/yyyy}" + " e não gera remessa.");

              if (objConta.Tipo_CNAB_Receber == clsConta_Bancaria.eTipo_CNAB_Receber.CNAB_240)
                sTipo_CNAB = "240";
              else if (objConta.Tipo_CNAB_Receber == clsConta_Bancaria.eTipo_CNAB_Receber.CNAB_400)
                sTipo_CNAB = "400";
              else
                return new MensagemInformativa_Exception("A conta não tem tipo de CNAB definido. Defina 240 ou 400 em Tipo CNAB, no cadastro da conta (Manutenção de Contas Bancárias), e configure os parâmetros dela.");

              // Keys compare ignoring case, and on a duplicate ID the first row wins. A null value
              // is kept as an empty string so the suffix lookups below never see null.
              dctParametros = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
              DataSet dst = BriveVan.Objetos.CNAB.clsParametro.Carregar_Conta(myConexao, objConta.Pkey.Trim());
              foreach (DataRow dr in dst.Tables[0].Rows)
              {
                string sKey = dr["ID"].ToString().Trim();
                if (!dctParametros.ContainsKey(sKey))
                  dctParametros.Add(sKey, dr["Valor"] == DBNull.Value ? string.Empty : dr["Valor"].ToString().Trim());
              }
              dst.Dispose();

              Conta             = objConta;
              Conta_ID          = objConta.ID;
              Conta_Pkey        = objConta.Pkey.Trim();
              Banco_Codigo      = objConta.Banco == null ? string.Empty : (objConta.Banco.Codigo ?? string.Empty).Trim();
              Tipo_CNAB         = sTipo_CNAB;
              Pasta             = (objConta.Caminho_CNAB ?? string.Empty).Trim();
              Parametros        = dctParametros;
              // Boleto impresso pelo sistema — parâmetro S/N da conta terminado em _PrintBoletoLocal.
              // Com ele, o título que ainda não teve o boleto impresso (sem nosso número) não
              // entra na remessa.
              Imprime_Boleto_Local = dctParametros.Any(x => x.Key.EndsWith("_PrintBoletoLocal", StringComparison.OrdinalIgnoreCase)
                                                            && x.Value.Trim().ToUpperInvariant() == "S");

              // Looked up only after Banco_Codigo and Tipo_CNAB are set. May return null, which
              // keeps the account but blocks Gerar.
              Gerador = Geradores_Remessa.Pegar(Banco_Codigo, Tipo_CNAB);
              _Validar_Titulos();

              return null;
        }
        catch (Exception ex)
        {
          return ex;
        }
      }

      /// <summary>
      /// Limpa a conta da remessa e deixa os títulos sem conta e desmarcados.
      /// </summary>
      private void _Limpar_Conta()
      {
          Conta                = null;
          Conta_ID             = int.MinValue;
          Conta_Pkey           = string.Empty;
          Banco_Codigo         = string.Empty;
          Tipo_CNAB            = string.Empty;
          Pasta                = string.Empty;
          Imprime_Boleto_Local = false;
          Parametros           = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
          Gerador              = null;

          foreach (Titulo_Remessa objTitulo in Titulos)
          {
            objTitulo.Situacao           = Titulo_Remessa.eSituacao.Sem_Conta;
            objTitulo.GridCol_Situacao   = "Escolha a conta";
            objTitulo.GridCol_Explicacao = string.Empty;
            objTitulo.GridCol_Marcado    = false;
          }
      }

      /// <summary>
      /// Valida os títulos sob a conta escolhida: recusa o que não pode ir ao banco, aponta
      /// o que aguarda retorno e marca o que está apto.
      /// </summary>
      private void _Validar_Titulos()
      {
        // Uses the server date, not the machine clock, so a title due today is judged the same on
        // every workstation.
        DateTime dHoje = myConexao.Pegar_Data_Servidor().Date;

          // Refusal reasons are checked in a fixed order and only the first one that matches is
          // shown. For example, an overdue title with no open value is reported as "Vencido".
          foreach (Titulo_Remessa objTitulo in Titulos)
          {
            string sSituacao   = string.Empty;
            string sExplicacao = string.Empty;

            // Due today also counts as overdue, because the due date has to be after the
            // remittance date.
            if (objTitulo.GridCol_Vencimento.Date <= dHoje)
            {
              sSituacao   = "Vencido";
              sExplicacao = objTitulo.GridCol_Vencimento.Date == dHoje
                              ? "O título vence hoje. Para registrar no banco, o vencimento tem de ser posterior à data da remessa: prorrogue o vencimento do título antes de enviar."
                              : string.Format("O título venceu em {0:dd/MM/yyyy}. O banco não registra título vencido: prorrogue o vencimento antes de enviar.", objTitulo.GridCol_Vencimento);
            }
            else if (objTitulo.GridCol_Valor <= 0m)
            {
              sSituacao   = "Quitado";
              sExplicacao = "O título não tem valor em aberto, e não há o que cobrar pelo banco.";
            }
            else if (Existe_Tipo_Cobranca && !objTitulo.Tipo_Cobranca)
            {
              sSituacao   = "Não é Cobrança";
              sExplicacao = string.IsNullOrWhiteSpace(objTitulo.Tipo_Pagamento)
                              ? "O título não tem tipo de pagamento, e só vai para o banco o título com um tipo de pagamento de cobrança bancária. Defina o tipo no título."
                              : "O tipo de pagamento do título (" + objTitulo.Tipo_Pagamento.Trim() + ") não é de cobrança bancária. Se o título deve ser cobrado pelo banco, troque o tipo de pagamento no título.";
            }
            else if (!string.IsNullOrWhiteSpace(objTitulo.Boleto_Conta_Pkey) && objTitulo.Boleto_Conta_Pkey != Conta_Pkey)
            {
              sSituacao   = string.IsNullOrWhiteSpace(objTitulo.Boleto_Conta_Rotulo)
                              ? "Boleto impresso por outra conta"
                              : "Boleto impresso por outra conta (" + objTitulo.Boleto_Conta_Rotulo + ")";
              sExplicacao = "O boleto deste título já foi impresso por outra conta, e o cliente pode estar com ele em mãos. Enviar por esta conta registraria o título em dois bancos, com dois boletos válidos. Envie na remessa da conta do boleto.";
            }
            else if (Imprime_Boleto_Local && string.IsNullOrWhiteSpace(objTitulo.GridCol_Nosso_Numero))
            {
              sSituacao   = "Boleto local não impresso (falta nosso número)";
              sExplicacao = "Esta conta imprime o boleto no sistema, e o boleto deste título ainda não foi impresso. Imprima o boleto antes, para o banco registrar o título com o mesmo nosso número do boleto entregue ao cliente.";
            }

            if (!string.IsNullOrEmpty(sSituacao))
            {
              objTitulo.Situacao           = Titulo_Remessa.eSituacao.Recusado;
              objTitulo.GridCol_Situacao   = sSituacao;
              objTitulo.GridCol_Explicacao = sExplicacao;
              objTitulo.GridCol_Marcado    = false;
            }
            else if (objTitulo.Aguardando_Retorno)
            {
              objTitulo.Situacao           = Titulo_Remessa.eSituacao.Aguardando_Retorno;
              objTitulo.GridCol_Situacao   = "Aguardando Retorno";
              objTitulo.GridCol_Explicacao = (objTitulo.Ultimo_Arquivo_Data == DateTime.MinValue
                                                ? "Este título já foi enviado ao banco"
                                                : string.Format("Este título já foi enviado ao banco em {0:dd/MM/yyyy}", objTitulo.Ultimo_Arquivo_Data))
                                             + ", e o retorno do banco ainda não foi processado. Reenviar manda uma nova entrada do mesmo título: só marque se o banco recusou a remessa anterior ou não a recebeu.";
              objTitulo.GridCol_Marcado    = false;
            }
            else
            {
              objTitulo.Situacao           = Titulo_Remessa.eSituacao.Apto;
              objTitulo.GridCol_Situacao   = string.Empty;
              objTitulo.GridCol_Explicacao = string.Empty;
              objTitulo.GridCol_Marcado    = true;
            }
          }
      }

      /// <summary>
      /// Marca ou desmarca o título para o arquivo de remessa. O título sem conta ou
      /// recusado pelo sistema não marca.
      /// </summary>
      public Exception Marcar(string sPkey, bool bMarcar)
      {
        Titulo_Remessa objTitulo;

          objTitulo = Titulos.FirstOrDefault(x => x.Pkey == (sPkey ?? string.Empty).Trim());
          if (objTitulo == null)
            return new MensagemInformativa_Exception("O título não está nesta remessa.");

          // Only marking is blocked. Unmarking is allowed in every situation, so a refused title
          // can never end up marked through here.
          if (bMarcar && objTitulo.Situacao == Titulo_Remessa.eSituacao.Sem_Conta)
            return new MensagemInformativa_Exception("Escolha a conta da remessa antes de marcar os títulos.");

          if (bMarcar && objTitulo.Situacao == Titulo_Remessa.eSituacao.Recusado)
            return new MensagemInformativa_Exception("O título " + objTitulo.GridCol_Documento + " não pode ir na remessa: " + objTitulo.GridCol_Situacao + ".");

          objTitulo.GridCol_Marcado = bMarcar;

          return null;
      }

      /// <summary>
      /// Informa se a marcação de um título pede confirmação: o título já foi enviado ao
      /// banco, aguarda retorno e ainda não está marcado. Remarcá-lo manda uma nova entrada
      /// do mesmo título para o banco.
      /// </summary>
      /// <param name="sPkey">Pkey do título marcado.</param>
      public bool Precisa_Confirmar(string sPkey)
      {
        Titulo_Remessa objTitulo;

          objTitulo = Titulos.FirstOrDefault(x => x.Pkey == (sPkey ?? string.Empty).Trim());

          return objTitulo != null
                 && objTitulo.Situacao == Titulo_Remessa.eSituacao.Aguardando_Retorno
                 && !objTitulo.GridCol_Marcado;
      }

      /// <summary>
      /// Confere a remessa inteira, sem gravar nada: a conta, os títulos marcados, o nome do
      /// arquivo e o gerador do banco.
      /// </summary>
      public Exception Validar()
      {
        try 
        {
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
              return new MensagemInformativa_Exception("Não há conexão aberta para gerar a remessa.");

            // The check runs with a MinValue date and sequence 0. The bank generator's Validar has
            // to accept that context, since the real values only exist inside Gerar.
            return _Validar(_Contexto(DateTime.MinValue, 0));
        }
        catch (Exception ex)
        {
          return ex;
        }
      }

      /// <summary>
      /// Confere a remessa inteira — a conta, os títulos marcados, o nome do arquivo e o
      /// gerador do banco. Sem gravar nada; a verificação final é a do gerador do banco.
      /// O sequencial é zero na conferência.
      /// </summary>
      private Exception _Validar(Contexto_Remessa objContexto)
      {
        // Checked first, so a second Gerar on the same instance cannot record the same titles
        // twice.
        if (Gerada)
          return new MensagemInformativa_Exception("Esta remessa já foi gerada.");

        if (Conta == null)
          return new MensagemInformativa_Exception("Escolha a conta da remessa.");

        if (Gerador == null)
        {
          string sBanco;

            sBanco = Conta.Banco == null ? Banco_Codigo : Banco_Codigo + " - " + ((Conta.Banco.Nome ?? string.Empty).Trim());

            return new MensagemInformativa_Exception("A remessa do banco " + sBanco + " no padrão " + Tipo_CNAB + " ainda não foi portada para esta tela.");
        }

        if (Marcados.Count == 0)
          return new MensagemInformativa_Exception("Marque um ou mais títulos para a remessa.");

        // Checked again here even though Marcar blocks this. Marks set by _Validar_Titulos or by
        // anything else that sets GridCol_Marcado are covered too.
        Titulo_Remessa objRecusado = Marcados.FirstOrDefault(x => x.Situacao == Titulo_Remessa.eSituacao.Recusado || x.Situacao == Titulo_Remessa.eSituacao.Sem_Conta);
        if (objRecusado != null)
          return new MensagemInformativa_Exception("O título " + objRecusado.GridCol_Documento + " não pode ir na remessa: " + objRecusado.GridCol_Situacao + ".");

        // Runs before the file-name check, so a missing beneficiary code shows its own message
        // instead of "enter the file name".
        Exception objNome = _Validar_Nome(objContexto);
        if (objNome != null)
          return objNome;

        Exception objArquivo = _Validar_Arquivo();
        if (objArquivo != null)
          return objArquivo;

        return Gerador.Validar(objContexto);
      }

      /// <summary>
      /// O nome do arquivo, na conferência da remessa — vazio, com caractere inválido ou
      /// com a pasta já ocupada por arquivo de mesmo nome, que não é substituído.
      /// </summary>
      private Exception _Validar_Arquivo()
      {
          if (string.IsNullOrWhiteSpace(Nome_Arquivo))
            return new MensagemInformativa_Exception("Informe o nome do arquivo da remessa.");

          if (Nome_Arquivo.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            return new MensagemInformativa_Exception("O nome do arquivo " + Nome_Arquivo + " tem caractere que não pode ser usado em nome de arquivo (\\ / : * ? \" < > |).");

          // Only checked when a folder is known. Without a folder, the name is checked only for
          // invalid characters.
          if (!string.IsNullOrWhiteSpace(Pasta) && File.Exists(Path.Combine(Pasta, Nome_Arquivo)))
            return new MensagemInformativa_Exception("Já existe o arquivo " + Nome_Arquivo + " na pasta " + Pasta + ". Mude o nome do arquivo antes de gerar: o arquivo existente pode já ter sido enviado ao banco e não é substituído.");

          return null;
      }

      /// <summary>
      /// Gera a remessa: valida, consome o sequencial da conta, monta o arquivo, grava a
      /// remessa e os títulos marcados. Toda a gravação roda na mesma transação.
      /// </summary>
      public Exception Gerar()
      {
        try 
        {
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
              return new MensagemInformativa_Exception("Não há conexão aberta para gerar a remessa.");

            // Validated outside the transaction. No write happens, and no sequence is read, when
            // the remittance is refused.
            Exception objValidar = _Validar(_Contexto(DateTime.MinValue, 0));
            if (objValidar != null)
              return objValidar;

            bool bTransacao_Aberta = false;
            try 
            {
                // Everything from the sequence read to the last item runs in one transaction. If
                // any step throws, the catch below rolls it all back, sequence procedure included.
                myConexao.Transacao_Begin();
                bTransacao_Aberta = true;

                // Sequencial do arquivo da conta.
                Stored_Procedure objStored_Procedure;

                  objStored_Procedure = new Stored_Procedure("sp_Negocios_Remessa_Cobranca_Sequencial");
                  objStored_Procedure.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, Conta_Pkey, false);
                  myConexao.Carregar_Stored_Procedure(objStored_Procedure);

                long lSequencial = Convert.ToInt64(objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["Proximo_Sequencial"]);
                // The file gets the server's date and time and the sequence just read. The
                // validation context above had neither.
                Contexto_Remessa objContexto = _Contexto(myConexao.Pegar_Data_Servidor(), lSequencial);

                string sCNAB = Gerador.Montar(objContexto);
                if (string.IsNullOrWhiteSpace(sCNAB))
                  throw new MensagemInformativa_Exception("O gerador do banco não devolveu conteúdo para a remessa. Nada foi gravado.");

                // A CRLF is added after the generator's text, so the file always ends with a line
                // break.
                byte[] arquivo = myEncoding.GetBytes(sCNAB + "\r\n");

                // No banco Inter, o nome do arquivo sai do sequencial.
                String sNome_Arquivo = Nome_Arquivo;
                // For this bank, the name is rebuilt from the sequence actually read inside the
                // transaction. The one suggested earlier came from a read before generation.
                if (Banco_Codigo == cntBanco_Inter)
                {
                  sNome_Arquivo = Gerador_Inter_400.Nome_Arquivo(lSequencial);
                }

                string sUsuario_ID;
                // If the user lookup throws, the remittance is recorded with an empty user instead
                // of failing.
                try
                {
                  sUsuario_ID = mySessao?.Usuario?.ID ?? string.Empty;
                }
                catch
                {
                  sUsuario_ID = string.Empty;
                }

                Stored_Procedure objStored_Remessa;

                objStored_Remessa = new Stored_Procedure("sp_Negocios_Remessa_Cobranca_Gravar");
                objStored_Remessa.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, Conta_Pkey, false);
                objStored_Remessa.Adicionar_Parametro("@Sequencial", SqlDbType.BigInt, lSequencial, false);
                objStored_Remessa.Adicionar_Parametro("@cuse_pkey", SqlDbType.VarChar, sUsuario_ID, false);
                objStored_Remessa.Adicionar_Parametro("@Arquivo", SqlDbType.VarBinary, arquivo, false);
                // The remittance key comes back through this 25-character output parameter. Each
                // item below is linked to it.
                objStored_Remessa.Adicionar_Parametro_Retorno("@cnfi_pkey", SqlDbType.Char, 25);

                myConexao.Executar_Stored_Procedure(objStored_Remessa);

                string sRemessa_ID = objStored_Remessa.Retorno_Valor.ToString();

                // Iterates over the context's snapshot, the same titles the generator wrote into
                // the file.
                foreach (Titulo_Remessa objTitulo in objContexto.Titulos)
                {
                  Stored_Procedure objStored_Titulo;

                  objStored_Titulo = new Stored_Procedure("sp_Negocios_Remessa_Cobranca_Gravar_Titulo");
                  objStored_Titulo.Adicionar_Parametro("@cnfi_pkey", SqlDbType.Char, sRemessa_ID, false);
                  objStored_Titulo.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, objTitulo.Pkey, false);
                  objStored_Titulo.Adicionar_Parametro("@Valor", SqlDbType.Decimal, objTitulo.GridCol_Valor, false);

                  myConexao.Executar_Stored_Procedure(objStored_Titulo);
                }

                myConexao.Transacao_Commit(false);
                // Cleared right after commit, so a later exception never tries to roll back a
                // committed transaction.
                bTransacao_Aberta = false;

                // Instance state changes only after a successful commit. On failure Gerada stays
                // false and Gerar can be run again.
                Remessa_ID        = sRemessa_ID;
                Sequencial_Arquivo= lSequencial;
                Arquivo           = arquivo;
                Nome_Arquivo      = sNome_Arquivo;
                Gerada            = true;
            }
            catch
            {
                if (bTransacao_Aberta)
                  myConexao.Transacao_Rollback();

                throw;
            }

            return null;
        }
        catch (Exception ex)
        {
          return ex;
        }
      }

      /// <summary>
      /// O contexto passado ao gerador do banco: sessão, conexão, conta, parâmetros e os
      /// títulos marcados.
      /// </summary>
      private Contexto_Remessa _Contexto(DateTime dData_Geracao, long lSequencial)
      {
        return new Contexto_Remessa()
        {
          Sessao             = mySessao,
          Conexao            = myConexao,
          Conta              = Conta,
          Banco_Codigo       = Banco_Codigo,
          Tipo_CNAB          = Tipo_CNAB,
          Parametros         = Parametros,
          Titulos            = Marcados,
          Data_Geracao       = dData_Geracao,
          Sequencial_Arquivo = lSequencial
        };
      }

      /// <summary>
      /// Sugere o nome do arquivo da remessa, conforme o padrão do banco e a quantidade de
      /// remessas da conta no dia. Sem conta, ou sem o código do beneficiário quando o
      /// nome depende dele, o nome fica vazio.
      /// </summary>
      public Exception Sugerir_Nome_Arquivo()
      {
        try 
        {
            Nome_Arquivo = string.Empty;

            if (Conta == null)
              return null;

            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
              return new MensagemInformativa_Exception("Não há conexão aberta para sugerir o nome do arquivo.");

            Contexto_Remessa objContexto = _Contexto(myConexao.Pegar_Data_Servidor(), 0);
            // A missing beneficiary code for 748/637 leaves the name empty without an error.
            // Validar reports it later through _Validar_Nome.
            if (_Validar_Nome(objContexto) != null)
              return null;

            Stored_Procedure objStored_Procedure;

              objStored_Procedure = new Stored_Procedure("sp_Negocios_Remessa_Cobranca_Sequencial");
              objStored_Procedure.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, Conta_Pkey, false);
              myConexao.Carregar_Stored_Procedure(objStored_Procedure);

            // How many remittances the account already has today. Only the 707 name uses it.
            int iRemessas_Hoje = Convert.ToInt32(objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["Remessas_Hoje"]);

              Nome_Arquivo = _Nome_Arquivo(objContexto, iRemessas_Hoje);

              if (Banco_Codigo == cntBanco_Inter)
              {
                Nome_Arquivo = Gerador_Inter_400.Nome_Arquivo(Convert.ToInt64(objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["Proximo_Sequencial"]));
              }

              return null;
        }
        catch (Exception ex)
        {
          return ex;
        }
      }

      /// <summary>
      /// Coloca na memória o nome do arquivo que o usuário escolheu na tela. Não grava nada.
      /// </summary>
      public void Definir_Nome_Arquivo(string sNome)
      {
          Nome_Arquivo = (sNome ?? string.Empty).Trim();
      }

      /// <summary>
      /// Nos bancos cujo nome de arquivo é montado com o código do beneficiário, ele tem de
      /// estar preenchido.
      /// </summary>
      private Exception _Validar_Nome(Contexto_Remessa objContexto)
      {
          if (Banco_Codigo != "748" && Banco_Codigo != "637")
            return null;

          // Needs at least two characters, because _Nome_Arquivo drops the last one as the check
          // digit. This guard keeps that Substring from failing.
          if (_Codigo_Beneficiario(objContexto).Length < 2)
            return new MensagemInformativa_Exception("O código do beneficiário não está preenchido nos parâmetros de CNAB da conta, e o nome do arquivo de remessa deste banco é montado com ele. Preencha-o em Parâmetros CNAB, na Manutenção de Contas Bancárias.");

          return null;
      }

      /// <summary>
      /// O código do beneficiário dos parâmetros de CNAB da conta (parâmetro terminado em
      /// _CodigoBeneficiario).
      /// </summary>
      private static string _Codigo_Beneficiario(Contexto_Remessa objContexto)
      {
        return (objContexto.Parametros.FirstOrDefault(x => x.Key.EndsWith("_CodigoBeneficiario", StringComparison.OrdinalIgnoreCase)).Value ?? string.Empty).Trim();
      }

      /// <summary>
      /// O nome do arquivo, conforme o banco:
      ///   748 e 637: prefixo + beneficiário sem o dígito + mês (1 a 9, O, N, D) + dia + .crm.
      ///   707: código do cliente (prefixo, ou 91S) + dia + mês + remessas do dia + 1 (até 9) + .TXT.
      ///   Demais: prefixo + "RM" + DDMMAA + .TXT.
      /// O nome customizado da instalação, quando houver, vale sobre todos.
      /// </summary>
      private string _Nome_Arquivo(Contexto_Remessa objContexto, int iRemessas_Hoje)
      {
        string sNome;

        // Filename — o processo customizado do cliente para o nome do arquivo, por banco.
        sNome = _Nome_Customizado();
        if (!string.IsNullOrWhiteSpace(sNome))
          return sNome.Trim();

        DateTime dHoje       = objContexto.Data_Geracao;
        string   sPrefixo    = (Conta.Prefixo_CNAB ?? string.Empty).Trim();
        // The default case below uses sPrefixo, so there a prefix of "0" is kept. Example: "0RM" +
        // ddMMyy + ".TXT".
        string   sPrefixo_26 = sPrefixo == "0" ? string.Empty : sPrefixo;          // o prefixo "0" é "sem prefixo"

        switch (Banco_Codigo)
        {
          case "748":
          case "637":
            {
                string sBeneficiario = _Codigo_Beneficiario(objContexto);

                // Example: prefix "AB", beneficiary "123456", generated on day 5 of month 10 gives
                // "AB12345O05.crm". Months 10, 11 and 12 become O, N and D so the month is always
                // one character.
                return sPrefixo_26 + sBeneficiario.Substring(0, sBeneficiario.Length - 1)   // sem o dígito verificador
                       + (dHoje.Month == 12 ? "D" : (dHoje.Month == 11 ? "N" : (dHoje.Month == 10 ? "O" : dHoje.Month.ToString())))
                       + dHoje.Day.ToString("00") + ".crm";
            }

          case "707":
            {
                string sCodigo_Cliente = sPrefixo_26 == string.Empty ? "91S" : sPrefixo_26;

                // Example: no prefix, day 5, month 10, with 2 remittances already today gives
                // "91S05103.TXT". From 8 earlier remittances on, the last digit stays 9.
                return sCodigo_Cliente + dHoje.Day.ToString("00") + dHoje.Month.ToString("00") + Math.Min(iRemessas_Hoje + 1, 9) + ".TXT";
            }

          default:
            return sPrefixo + "RM" + dHoje.ToString("ddMMyy") + ".TXT";
        }
      }

      /// <summary>
      /// Nome customizado do arquivo de remessa, pelo processo do cliente. Devolve vazio
      /// quando a instalação não tem esse processo.
      /// </summary>
      private string _Nome_Customizado()
      {
        try
        {
            // Checks that the procedure exists before calling it. An installation without it falls
            // back to the bank pattern.
            if (Convert.ToInt32(myConexao.Pegar_Campo("SELECT CASE WHEN OBJECT_ID(" + "'SP_INTERCEPTACAO_FLUXO_FINANCEIRO_CNAB_FILENAME_V01') IS NULL THEN 0 ELSE 1 END", null)) == 0)
              return string.Empty;

            Stored_Procedure objStored_Procedure;

              objStored_Procedure = new Stored_Procedure(cntSP_Nome_Customizado);
              objStored_Procedure.Adicionar_Parametro("@bacc_id",   SqlDbType.Int, Conta_ID, false);
              objStored_Procedure.Adicionar_Parametro("@bank_code", SqlDbType.VarChar, Banco_Codigo, false);

              myConexao.Carregar_Stored_Procedure(objStored_Procedure);

              // No result set or no row means no custom name, so the bank pattern is used.
              if (objStored_Procedure.Retorno_DataSet.Tables.Count == 0 || objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
                return string.Empty;

              return objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["Filename"].ToString().Trim();
        }
        catch
        {
          return string.Empty;
        }
      }

    #endregion

    #region Métodos Públicos — Arquivo

      /// <summary>
      /// Caminho do arquivo, na pasta com o nome sugerido — vazio quando faltar um dos dois.
      /// </summary>
      public string Caminho_Sugerido
      {
        get
        {
          if (string.IsNullOrWhiteSpace(Pasta) || string.IsNullOrWhiteSpace(Nome_Arquivo))
            return string.Empty;

          return Path.Combine(Pasta, Nome_Arquivo);
        }
      }

      /// <summary>
      /// Salva o arquivo da remessa gerada no caminho informado. Arquivo existente não é
      /// substituído. Em falha avisa que a remessa segue gravada no sistema.
      /// </summary>
      public Exception Salvar_Arquivo(string sCaminho)
      {
        try
        {
            if (!Gerada || Arquivo == null)
              return new MensagemInformativa_Exception("A remessa ainda não foi gerada.");

            if (string.IsNullOrWhiteSpace(sCaminho))
              return new MensagemInformativa_Exception("Informe onde salvar o arquivo da remessa.");

            // An existing file is never overwritten. CreateNew below also fails if the file shows
            // up between this check and the open.
            if (File.Exists(sCaminho))
              return new MensagemInformativa_Exception("Já existe o arquivo " + sCaminho + ", e ele não é substituído. A remessa já está gravada no sistema: salve o arquivo com outro nome.");

            using (FileStream objStream = new FileStream(sCaminho, FileMode.CreateNew, FileAccess.Write))
            {
              objStream.Write(Arquivo, 0, Arquivo.Length);
            }

            Caminho_Salvo = sCaminho;

            return null;
        }
        catch (Exception ex)
        {
          // Every failure is reported as a message saying the remittance is already recorded.
          // Gerada stays true, so only saving can be retried, not generating.
          return new MensagemInformativa_Exception("A remessa foi gravada no sistema, mas o arquivo não pôde ser salvo em " + sCaminho + ": " + ex.Message + " Salve o arquivo em outro lugar.");
        }
      }

      /// <summary>
      /// Define na memória a pasta do arquivo. Não grava nada.
      /// </summary>
      public void Usar_Pasta(string sPasta)
      {
          Pasta = (sPasta ?? string.Empty).Trim();
      }

      /// <summary>
      /// Grava a pasta do arquivo de remessa na conta.
      /// </summary>
      public Exception Gravar_Pasta(string sPasta)
      {
        try
        {
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
              return new MensagemInformativa_Exception("Não há conexão aberta para gravar a pasta da remessa.");

            if (Conta == null)
              return new MensagemInformativa_Exception("Escolha a conta da remessa.");

            Stored_Procedure objStored_Procedure;

              objStored_Procedure = new Stored_Procedure("sp_Negocios_Remessa_Cobranca_Pasta_Gravar");
              objStored_Procedure.Adicionar_Parametro("@bacc_id", SqlDbType.Int, Conta_ID, false);
              objStored_Procedure.Adicionar_Parametro("@Pasta", SqlDbType.VarChar, (sPasta ?? string.Empty).Trim(), false);

              myConexao.Executar_Stored_Procedure(objStored_Procedure);

              // Memory changes only after the procedure succeeds. Conta.Caminho_CNAB is kept equal
              // to the recorded folder.
              Pasta = (sPasta ?? string.Empty).Trim();
              Conta.Caminho_CNAB = Pasta;

              return null;
        }
        catch (Exception ex)
        {
          return ex;
        }
      }

    #endregion

  }
}
