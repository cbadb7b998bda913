/*
 * Turns one own-issued invoice object into a filled typed dataset for the version 3.10 electronic
 * invoice layout, models 55 (NF-e) and 65 (NFC-e), and also returns the access key it generated.
 * The single public method first reads one row from a stored procedure and stops with false and
 * null outputs if there is none. Otherwise it adds rows group by group, linking each child row to
 * its parent row before adding it. Freight, insurance, discount and other charges are spread over
 * the items in proportion, and the last item takes the rounding remainder. The shared connection
 * is used for parameter lookups and server time. Building the dataset also changes the invoice's
 * items: masks may be cleared and each item's additional information is updated.
 */
#region Usings

using System;
using System.Data;
using CALTARIX;
using CALTARIX.Funcoes;
using Numeros_Classe = CALTARIX.Funcoes.Numeros;
using Documentos_Classe = CALTARIX.Funcoes.Documentos;
using clsFuncoes_Texto = CALTARIX.Funcoes.Texto;

#endregion

namespace BriveVan.Objetos.NFe
{
  public partial class clsNFe : ClasseBase
  {
    #region Métodos Públicos

    /// <summary>
    /// Returns true with the dataset and access key filled, or false with both outputs null when
    /// the stored procedure finds no row for the invoice Pkey. The access key is only generated
    /// after that check passes. Items of objNota_Fiscal are changed along the way through
    /// Limpar_Mascara and Atualizar_Informacao_Adicional_Item, so a false return leaves them
    /// untouched, but a true return does not.
    /// </summary>
    public bool Gerar_Dataset_NFe_v310_pl_008h2(clsNota_Fiscal_Propria objNota_Fiscal, out pl_008h2.NewDataSet dsNFe_310_pl_008h2, out clsChave_Acesso objChave_Acesso)
    {
      // These four running sums hold the rounded shares given to every item except the last. The
      // last item's share is the header total minus this sum, so the item shares always add up
      // exactly to the header total.
      var vTotal_Desconto_Parcial = 0M;
      var vTotal_Despesas_Acessorias_Parcial = 0M;
      var vTotal_Seguro_Parcial = 0M;
      var vTotal_Frete_Parcial = 0M;

      // Only the first row of the first table is used. It supplies fiou_clas_desc for natOp and
      // the withheld-tax columns read at the end for retTrib.
      var r_Dados = new Stored_Procedure("sp_EVRANO_clsNFe_Gerar_Dataset_NFe_v310_pl_008h2");
      r_Dados.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, objNota_Fiscal.Pkey);
      myConexao.Carregar_Stored_Procedure(r_Dados, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

      // NFE_TIME_ZONE overrides the UTC offset in every timestamp below. When it is blank, or
      // fails to parse, timestamps use the "zzz" offset that .NET takes from the local machine's
      // time zone.
      var tDifHora = clsParametro.Pegar(myConexao, "NFE_TIME_ZONE", "").Valor.Trim();
      if (!string.IsNullOrWhiteSpace(tDifHora))
      {
        try
        {
          // The parameter is read as whole hours without sign, so a stored "-3" becomes "-03:00".
          // The leading "0" is fixed, so only single-digit offsets give a two-digit hour.
          tDifHora = $"-0{Math.Abs(int.Parse(tDifHora))}:00";
        }
        catch
        {
          // An unparsable parameter falls back to the local offset instead of stopping the
          // generation.
          tDifHora = string.Empty;
        }
      }

      // This is the only early exit. The time zone has already been read at this point, but no
      // dataset row and no access key exist yet.
      if (r_Dados.Retorno_DataSet.Tables[0].Rows.Count == 0)
      {
        dsNFe_310_pl_008h2 = null;
        objChave_Acesso = null;
        return false;
      }

      var rR_Dados = r_Dados.Retorno_DataSet.Tables[0].Rows[0];
      // From here on only the copied row is used; the procedure object itself is dropped.
      r_Dados = null;

      // The key feeds three places: the infNFe Id, cNF (its numeric code) and cDV (its check
      // digit). All three must come from this same object so they stay consistent.
      objChave_Acesso = objNota_Fiscal.Gerar_Chave_Acesso();
      var objNFe = new pl_008h2.NewDataSet();


      // The NFe row is the root and infNFe is its only child. Every top-level group further down
      // (ide, emit, dest, det, total, transp and others) is linked to oInfNFeRow.
      var objNFeRow = objNFe.NFe.NewNFeRow();
      objNFe.NFe.AddNFeRow(objNFeRow);

      var oInfNFeRow = objNFe.infNFe.NewinfNFeRow();
      oInfNFeRow.versao = "3.10";
      // For example, a key "3519..." gives the Id "NFe3519...".
      oInfNFeRow.Id = $"NFe{objChave_Acesso.Chave_Acesso}";
      oInfNFeRow.NFeRow = objNFeRow;
      objNFe.infNFe.AddinfNFeRow(oInfNFeRow);

      #region Seta Informações de Identificação da NF-e

      var oRowIdentificacaoNFe = objNFe.ide.NewideRow();
      oRowIdentificacaoNFe.cUF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Codigo_IBGE;
      oRowIdentificacaoNFe.cNF = objChave_Acesso.Codigo_Numerico;
      // The classification description from the stored procedure is cleaned, kept to 60 characters
      // by Pegar_Esquerda, then trimmed.
      oRowIdentificacaoNFe.natOp = clsFuncoes_Texto.Pegar_Esquerda(Pegar_Texto_Acertado(rR_Dados["fiou_clas_desc"].ToString()), 60).Trim();
      oRowIdentificacaoNFe.indPag = ((int) objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
      oRowIdentificacaoNFe.mod = objNota_Fiscal.Serie_Fiscal.Modelo.ID;
      // Going through Int16 and Int64 removes leading zeros, so series "001" becomes "1" and
      // number "000123" becomes "123". Text that is not numeric makes Convert throw, which ends
      // the whole method.
      oRowIdentificacaoNFe.serie = Convert.ToInt16(objNota_Fiscal.Serie_Fiscal.Serie).ToString();
      oRowIdentificacaoNFe.nNF = Convert.ToInt64(objNota_Fiscal.Numero).ToString();
      // With tDifHora set to "-03:00", a time of 14:05:00 is written as "...T14:05:00-03:00",
      // whatever the machine's own time zone is.
      if (string.IsNullOrWhiteSpace(tDifHora))
      {
        oRowIdentificacaoNFe.dhEmi = objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:sszzz");
      }
      else
      {
        oRowIdentificacaoNFe.dhEmi = $"{objNota_Fiscal.Data_Emissao:yyyy-MM-ddTHH:mm:ss}{tDifHora}";
      }

      // Model 55 sets the exit/entry time only when Data_Saida is not DateTime.MinValue; otherwise
      // the field stays unset. Every other model gets an empty string.
      if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
      {
        if (objNota_Fiscal.Data_Saida != DateTime.MinValue)
        {
          if (string.IsNullOrWhiteSpace(tDifHora))
          {
            oRowIdentificacaoNFe.dhSaiEnt = objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:sszzz");
          }
          else
          {
            oRowIdentificacaoNFe.dhSaiEnt = $"{objNota_Fiscal.Data_Saida:yyyy-MM-ddTHH:mm:ss}{tDifHora}";
          }
        }
      }
      else
      {
        oRowIdentificacaoNFe.dhSaiEnt = string.Empty;
      }

      // Any movement type other than Saida, including unknown ones, is written as "0".
      if (objNota_Fiscal.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
      {
        oRowIdentificacaoNFe.tpNF = "1";
      }
      else
      {
        oRowIdentificacaoNFe.tpNF = "0";
      }

      // A recipient in sigla "EX" gives "3", a recipient in the branch's own UF gives "1", and any
      // other UF gives "2". The DIFAL block further down only runs when this is "2".
      if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX")
        oRowIdentificacaoNFe.idDest = "3";
      else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
        oRowIdentificacaoNFe.idDest = "1";
      else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla != objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
        oRowIdentificacaoNFe.idDest = "2";
      else
        oRowIdentificacaoNFe.idDest = string.Empty;

      oRowIdentificacaoNFe.cMunFG = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
      // Model 65 always uses print format "4". Every other model sends the integer value of the
      // series' DANFE format enum.
      if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
        oRowIdentificacaoNFe.tpImp = ((int) objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
      else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
        oRowIdentificacaoNFe.tpImp = "4";
      else
        oRowIdentificacaoNFe.tpImp = ((int) objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();

      // Series "900" forces tpEmis "3" whatever Tipo_Emissao holds. For other series an enum value
      // of 0 is replaced with "1" just below.
      if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
        oRowIdentificacaoNFe.tpEmis = "3";
      else
        oRowIdentificacaoNFe.tpEmis = ((int) objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao).ToString();

      if (oRowIdentificacaoNFe.tpEmis == "" || oRowIdentificacaoNFe.tpEmis == "0")
        oRowIdentificacaoNFe.tpEmis = "1";
      oRowIdentificacaoNFe.cDV = objChave_Acesso.Digito_Verificador.ToString();
      // Any ambient value other than "1" or "2" is sent as "1".
      oRowIdentificacaoNFe.tpAmb = ((int) objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente).ToString();
      if (oRowIdentificacaoNFe.tpAmb != "1" & oRowIdentificacaoNFe.tpAmb != "2")
        oRowIdentificacaoNFe.tpAmb = "1";

      // An unknown purpose is sent as "1". Every other purpose is sent as its enum's integer
      // value.
      if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == clsNota_Fiscal_Eletronica.eFinalidade.Desconhecido)
        oRowIdentificacaoNFe.finNFe = ((int) 1).ToString();
      else
        oRowIdentificacaoNFe.finNFe = ((int) objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade).ToString();

      // indFinal is compared with "1" later to decide whether the DIFAL group is added, so that
      // block depends on the numeric values of this enum.
      oRowIdentificacaoNFe.indFinal = ((int) objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor).ToString();
      oRowIdentificacaoNFe.indPres = ((int) objNota_Fiscal.Nota_Fiscal_Eletronica.Presenca_Comprador).ToString();
      oRowIdentificacaoNFe.procEmi = "0";
      oRowIdentificacaoNFe.verProc = "EVRANO ATMOS 1.00";

      // The test uses the Tipo_Emissao enum, not the tpEmis string worked out above. A non-Normal
      // type gets the server's current time in dhCont and a fixed justification text.
      if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao == clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal)
      {
        oRowIdentificacaoNFe.dhCont = string.Empty;
        oRowIdentificacaoNFe.xJust = string.Empty;
      }
      else
      {
        //Formato -> aaaa-mm-ddThh:mm:ssTZD
        var vDataHoraServidor = myConexao.Pegar_Data_Servidor();

        // Uses the same offset rule as dhEmi, so every timestamp in the document carries the same
        // offset.
        if (string.IsNullOrWhiteSpace(tDifHora))
        {
          oRowIdentificacaoNFe.dhCont = vDataHoraServidor.ToString("yyyy-MM-ddTHH:mm:sszzz");
        }
        else
        {
          oRowIdentificacaoNFe.dhCont = $"{vDataHoraServidor:yyyy-MM-ddTHH:mm:ss}{tDifHora}";
        }
        oRowIdentificacaoNFe.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
      }

      // This runs after the block above and replaces its dhCont, with the same offset rule.
      // Series 900 therefore always ends with this value, even when Tipo_Emissao is Normal.
      if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
      {
        // The server time is read again here instead of reusing the earlier value, so the two
        // reads can differ by a few moments.
        var dttempo = myConexao.Pegar_Data_Servidor();
        oRowIdentificacaoNFe.dhCont = string.IsNullOrWhiteSpace(tDifHora) ? dttempo.ToString("yyyy-MM-ddTHH:mm:sszzz") : $"{dttempo:yyyy-MM-ddTHH:mm:ss}{tDifHora}";
        oRowIdentificacaoNFe.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
      }

      #endregion

      #region Navegação do relacionamento

      // The ide row must be added before the reference rows below, because each NFref row points
      // to it through ideRow.
      oRowIdentificacaoNFe.infNFeRow = oInfNFeRow;
      objNFe.ide.AddideRow(oRowIdentificacaoNFe);
      #endregion

      #region Notas Referenciadas

      // Each reference adds at most one NFref row. An own note comes first, then a third-party
      // note, then a manually typed key. A reference that matches none of the branches, such as an
      // own note with no key and no ECF numbers, adds nothing.
      foreach (var I in objNota_Fiscal.Notas_Fiscais_Referenciadas)
      {
        if (I.Nota_Fiscal_Propria != null)
        {
          // An own note with an access key is referenced by that key. Without a key, it is
          // referenced by its cash-register numbers, but only when both ECF_CCF and ECF_COO are
          // positive.
          if (I.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != string.Empty)
          {
            var objNFref = objNFe.NFref.NewNFrefRow();
            objNFref.refNFe = I.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
            objNFref.refCTe = string.Empty;
            objNFref.ideRow = oRowIdentificacaoNFe;
            objNFe.NFref.AddNFrefRow(objNFref);
          }
          else if ((I.Nota_Fiscal_Propria.ECF_CCF > 0) & (I.Nota_Fiscal_Propria.ECF_COO > 0))
          {
            // In the ECF case the NFref row has both keys empty and only serves as the parent of
            // the refECF row added next.
            var objNFref = objNFe.NFref.NewNFrefRow();
            objNFref.refNFe = string.Empty;
            objNFref.refCTe = string.Empty;
            objNFref.ideRow = oRowIdentificacaoNFe;
            objNFe.NFref.AddNFrefRow(objNFref);

            var objrefECF = objNFe.refECF.NewrefECFRow();
            objrefECF.mod = I.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
            objrefECF.nCOO = I.Nota_Fiscal_Propria.ECF_COO.ToString(); //COO (cupom)
            // nECF is written as a fixed "2" and is not taken from the referenced note.
            objrefECF.nECF = "2";

            objrefECF.NFrefRow = objNFref;
            objNFe.refECF.AddrefECFRow(objrefECF);
          }
        }
        else if (I.Nota_Fiscal_Terceiros != null)
        {
          // A third-party note with no access key is skipped entirely, even for model "1", whose
          // refNF row does not use the key.
          if (I.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != string.Empty)
          {
            var objNFref = objNFe.NFref.NewNFrefRow();

            // Model "57" is sent as a CT-e key, model "1" as a paper-note reference, and any other
            // model as an NF-e key.
            if (I.Nota_Fiscal_Terceiros.Modelo.ID == "57")
            {
              objNFref.refNFe = string.Empty;
              objNFref.refCTe = I.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
              objNFref.ideRow = oRowIdentificacaoNFe;
              objNFe.NFref.AddNFrefRow(objNFref);
            }
            else if (I.Nota_Fiscal_Terceiros.Modelo.ID == "1")
            {
              objNFref.refNFe = string.Empty;
              objNFref.refCTe = string.Empty;
              objNFref.ideRow = oRowIdentificacaoNFe;
              objNFe.NFref.AddNFrefRow(objNFref);

              var objrefNF = objNFe.refNF.NewrefNFRow();

              // The supplier's data is preferred over the client's. When the issuer is neither a
              // supplier nor a client, cUF and CNPJ are left unset on the refNF row.
              if (I.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
              {
                objrefNF.cUF = I.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                objrefNF.CNPJ = Texto.Pegar_Numeros(I.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
              }
              else if (I.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
              {
                objrefNF.cUF = I.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                objrefNF.CNPJ = Texto.Pegar_Numeros(I.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
              }

              // AAMM is the two-digit year followed by the two-digit month of the referenced
              // note's issue date.
              objrefNF.AAMM = I.Nota_Fiscal_Terceiros.Data_Emissao.ToString("yyMM");
              // The model is always written as "01" here, not taken from Modelo.ID, which was "1".
              objrefNF.mod = "01";
              // Only leading zeros are removed, e.g. series "010" becomes "10" and number "01020"
              // becomes "1020".
              objrefNF.serie = Texto.Pegar_Numeros(I.Nota_Fiscal_Terceiros.Serie).TrimStart('0');
              objrefNF.nNF = Texto.Pegar_Numeros(I.Nota_Fiscal_Terceiros.Numero).TrimStart('0');

              objrefNF.NFrefRow = objNFref;
              objNFe.refNF.AddrefNFRow(objrefNF);
            }
            else
            {
              objNFref.refNFe = I.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
              objNFref.refCTe = string.Empty;
              objNFref.ideRow = oRowIdentificacaoNFe;
              objNFe.NFref.AddNFrefRow(objNFref);
            }
          }
        }
        else if (!string.IsNullOrWhiteSpace(I.Chave_Acesso_Manual))
        {
          var objNFref = objNFe.NFref.NewNFrefRow();
          objNFref.refNFe = I.Chave_Acesso_Manual;
          objNFref.refCTe = string.Empty; ;
          objNFref.ideRow = oRowIdentificacaoNFe;
          objNFe.NFref.AddNFrefRow(objNFref);
        }
      }
      #endregion

      #region Seta Dados do Emitente
      var oEmitRow = objNFe.emit.NewemitRow();
      // The branch CNPJ goes through Preencher_Zeros with a length of 14. The emitter CPF is
      // always empty, so the emitter is always identified by CNPJ.
      oEmitRow.CNPJ = Texto.Preencher_Zeros(objNota_Fiscal.Filial.CNPJ, 14);
      oEmitRow.xNome = objNota_Fiscal.Filial.Razao_Social;
      oEmitRow.xFant = objNota_Fiscal.Filial.Fantasia;
      // IEST is only set when IE_ST has text; otherwise the field stays unset rather than empty.
      if (!string.IsNullOrWhiteSpace(objNota_Fiscal.IE_ST))
      {
        oEmitRow.IEST = objNota_Fiscal.IE_ST;
      }
      oEmitRow.CPF = string.Empty;
      // IM and CNAE are sent together or not at all. Because the test compares with string.Empty,
      // a null IM takes the first branch.
      if ((objNota_Fiscal.Filial.IM != string.Empty))
      {
        oEmitRow.IM = objNota_Fiscal.Filial.IM;
        oEmitRow.CNAE = objNota_Fiscal.Filial.CNAE;
      }
      else
      {
        oEmitRow.IM = string.Empty;
        oEmitRow.CNAE = string.Empty;
      }
      oEmitRow.IE = objNota_Fiscal.Filial.IE;
      // CRT is the integer value of the branch's tax regime enum. The same regime also chooses
      // between the CST and CSOSN ICMS groups for each item.
      oEmitRow.CRT = ((int) objNota_Fiscal.Filial.Regime_Tributario).ToString();
      oEmitRow.infNFeRow = oInfNFeRow;
      objNFe.emit.AddemitRow(oEmitRow);

      var oEnderEmit = objNFe.enderEmit.NewenderEmitRow();
      oEnderEmit.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Logradouro);
      oEnderEmit.nro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Numero);

      if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Filial.Endereco.Complemento))
        oEnderEmit.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Complemento);
      else
        oEnderEmit.xCpl = string.Empty;

      oEnderEmit.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Bairro);
      oEnderEmit.cMun = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
      oEnderEmit.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Cidade.Nome);
      oEnderEmit.UF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
      oEnderEmit.CEP = objNota_Fiscal.Filial.Endereco.CEP;
      // The emitter's country is always fixed, while the recipient's country code and name come
      // from its city record.
      oEnderEmit.cPais = "1058";
      oEnderEmit.xPais = "BRASIL";
      oEnderEmit.fone = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Telefone);
      oEnderEmit.emitRow = oEmitRow;
      objNFe.enderEmit.AddenderEmitRow(oEnderEmit);

      #endregion

      #region Seta os dados do Destinatario

      // Model 55 always gets a recipient. Model 65 gets one only when the recipient CPF passes
      // Eh_CPF_Valido; otherwise neither dest nor enderDest is added. The DIFAL block later reads
      // objNFe.dest[0] only for model 55, which always has this row.
      if ((objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55") || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && Documentos_Classe.Eh_CPF_Valido(objNota_Fiscal.Destinatario.CPF)))
      {
        var oDestRow = objNFe.dest.NewdestRow();
        // In the homologation environment the real recipient's identity is replaced by fixed
        // values. A foreign recipient gets the fixed value as idEstrangeiro instead of CNPJ.
        if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
        {
          if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
          {
            oDestRow.CNPJ = "99999999000191";
            oDestRow.CPF = string.Empty;
            oDestRow.idEstrangeiro = string.Empty;
          }
          else
          {
            oDestRow.CNPJ = string.Empty;
            oDestRow.CPF = string.Empty;
            oDestRow.idEstrangeiro = "99999999000191";
          }
          oDestRow.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
        }
        else
        {
          oDestRow.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
          oDestRow.CPF = objNota_Fiscal.Destinatario.CPF;
          // CNPJ and CPF are copied as they are, while the foreign ID is reduced to its digits by
          // Pegar_Numeros.
          oDestRow.idEstrangeiro = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.ID_Estrangeiro);
          if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
          {
            oDestRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
          }
          else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
          {
            // On model 65 the placeholder name "CONSUMIDOR" (compared after cleanup, trim and
            // upper-casing) is sent as an empty name. Any other name is sent as it is.
            if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social).Trim().ToUpper() != "CONSUMIDOR")
              oDestRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
            else
              oDestRow.xNome = string.Empty;
          }
        }

        // The IE rules only apply to a domestic recipient in production. A foreign recipient, or
        // any recipient in homologation, falls to the else branch with indIEDest "9" and empty IE,
        // ISUF and IM.
        if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX" && !(objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao))
        {

          // On model 65 the recipient is always sent as indIEDest "9", with no IE, whatever the
          // customer's registration holds.
          if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
          {
            oDestRow.indIEDest = "9";
            oDestRow.IE = string.Empty;
          }
          else
          {

            /******Verifica se o Cliente ou Fornecedor é Pessoa Física, criando uma variavel para verificar se o mesmo não é Isento de IE******/

            var tPessoa_Fisica = false;

            // A recipient that is neither a client nor a supplier keeps tPessoa_Fisica false and
            // enters the legal-entity branch. There neither inner branch matches, so indIEDest and
            // IE are left unset.
            if (objNota_Fiscal.Destinatario.Eh_Cliente)
            {
              tPessoa_Fisica = objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica;
            }
            else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
            {
              tPessoa_Fisica = objNota_Fiscal.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica;
            }

            if (!tPessoa_Fisica)
            {
              /********O Destinatario é um Cliente*******/

              if (objNota_Fiscal.Destinatario.Eh_Cliente)
              {
                // A client flagged as a non-contributor gives "9". Otherwise the exact text
                // "ISENTO" gives "2" with an empty IE, and anything else gives "1" with only the
                // digits of the IE.
                if (objNota_Fiscal.Destinatario.Cliente.Nao_Contribuinte_ICMS)
                {
                  oDestRow.indIEDest = "9";
                  oDestRow.IE = string.Empty;
                }
                else
                {
                  if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                  {
                    oDestRow.indIEDest = "2";
                    oDestRow.IE = string.Empty;
                  }
                  else
                  {
                    oDestRow.indIEDest = "1";
                    oDestRow.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                  }
                }
              }
              /*****O Destinatario é um Fornecedor******/
              else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
              {
                // Suppliers have no non-contributor flag, so only the "ISENTO" test separates "2"
                // from "1".
                if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                {
                  oDestRow.indIEDest = "2";
                  oDestRow.IE = string.Empty;
                }
                else
                {
                  oDestRow.indIEDest = "1";
                  oDestRow.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                }
              }
            }

            /*******O Destinatario é Pessoa Física*******/
            else
            {
              // An individual can only be a contributor ("1") when the consumer indicator is
              // Normal. The IE is tried first, then the IP field, and with neither the result is
              // "9".
              if (objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor == clsNota_Fiscal_Eletronica.eindFinal.Normal)
              {
                // Pessoa física
                if (!string.IsNullOrEmpty(objNota_Fiscal.Destinatario.IE))
                {
                  oDestRow.indIEDest = "1";
                  oDestRow.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                }
                else
                {
                  if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IP))
                  {
                    oDestRow.indIEDest = "1";
                    oDestRow.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IP);
                  }
                  else
                  {
                    oDestRow.indIEDest = "9";
                    oDestRow.IE = string.Empty;
                  }
                }
              }
              else
              {
                oDestRow.indIEDest = "9";
                oDestRow.IE = string.Empty;
              }
            }
          }
          /*****INFORMAÇÕES DA INSCRIÇÃO SUFRAMA E INSCRIÇÃO MUNICIPAL DO DESTINATARIO*******/

          oDestRow.ISUF = objNota_Fiscal.Destinatario.SUFRAMA;
          // SUFRAMA and IM are copied without cleanup and only reach this point for domestic
          // recipients in production.
          oDestRow.IM = objNota_Fiscal.Destinatario.IM;
        }
        else
        {
          oDestRow.indIEDest = "9";
          oDestRow.IE = string.Empty;
          oDestRow.ISUF = string.Empty;
          oDestRow.IM = string.Empty;
        }

        // The email is kept to 60 characters by Pegar_Esquerda and is sent for every recipient,
        // homologation included.
        oDestRow.email = clsFuncoes_Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Email_NFe, 60);
        oDestRow.infNFeRow = oInfNFeRow;

        objNFe.dest.AdddestRow(oDestRow);

        // Model 55 always gets a recipient address. Model 65 gets one only for a client whose
        // Codigo is not "000000", so a supplier recipient on model 65 has a dest row but no
        // address.
        if (((objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55") || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && objNota_Fiscal.Destinatario.Eh_Cliente && objNota_Fiscal.Destinatario.Cliente.Codigo != "000000")))
        {
          var oEnDestRow = objNFe.enderDest.NewenderDestRow();
          // The street is kept to 60 characters by Pegar_Esquerda. The number, complement and
          // other parts are not limited here.
          oEnDestRow.xLgr = clsFuncoes_Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Logradouro), 60);
          oEnDestRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Numero);

          if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento) != string.Empty)
            oEnDestRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento);
          else
            oEnDestRow.xCpl = string.Empty;


          // An empty neighbourhood is sent as "?" so the field is never empty.
          if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro) == string.Empty)
            oEnDestRow.xBairro = "?";
          else
            oEnDestRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro);

          // A foreign recipient ("EX") gets the fixed municipality code and name, an empty CEP and
          // an empty phone. Its country still comes from the city's Pais record.
          if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() == "EX")
          {
            oEnDestRow.cMun = "9999999";
            oEnDestRow.xMun = "EXTERIOR";
          }
          else
          {
            oEnDestRow.cMun = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
            oEnDestRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Nome);
          }

          oEnDestRow.UF = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;

          if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
          {
            oEnDestRow.CEP = objNota_Fiscal.Destinatario.Endereco.CEP;
          }
          else
          {
            oEnDestRow.CEP = string.Empty;
          }

          oEnDestRow.cPais = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
          oEnDestRow.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome);


          if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
          {
            if (objNota_Fiscal.Destinatario.Telefone != string.Empty)
              oEnDestRow.fone = clsFuncoes_Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Telefone, 14);
            else
              oEnDestRow.fone = string.Empty;
          }
          else
          {
            oEnDestRow.fone = string.Empty;
          }

          oEnDestRow.destRow = oDestRow;
          objNFe.enderDest.AddenderDestRow(oEnDestRow);
        }
      }
      #endregion

      #region Seta informações de destino da carga - Local de Entrega

      // The delivery place is only added when it has a CNPJ or a CPF. Both are copied as they are,
      // so one of them may be blank.
      if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CNPJ) || !string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CPF))
      {
        var objEntregaRow = objNFe.entrega.NewentregaRow();
        objEntregaRow.CPF = objNota_Fiscal.Entrega.CPF;
        objEntregaRow.CNPJ = objNota_Fiscal.Entrega.CNPJ;
        objEntregaRow.cMun = objNota_Fiscal.Entrega.Endereco.Cidade.Codigo_IBGE;
        objEntregaRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Numero);
        objEntregaRow.UF = objNota_Fiscal.Entrega.Endereco.Cidade.UF.Sigla;
        objEntregaRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Bairro);
        objEntregaRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Complemento);
        objEntregaRow.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Logradouro);
        objEntregaRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Nome);
        objEntregaRow.infNFeRow = oInfNFeRow;
        objNFe.entrega.AddentregaRow(objEntregaRow);
      }
      #endregion

      #region Autorizados a acessar XMLs

      // Each entry adds one row. CNPJ is preferred over CPF. An entry with both empty still adds a
      // row with neither field set.
      foreach (var I in objNota_Fiscal.Acesso_XML)
      {
        var r_autXML = objNFe.autXML.NewautXMLRow();
        if (I.CNPJ != string.Empty)
        {
          r_autXML.CNPJ = I.CNPJ;
          r_autXML.CPF = string.Empty;
        }
        else if (I.CPF != string.Empty)
        {
          r_autXML.CNPJ = string.Empty;
          r_autXML.CPF = I.CPF;
        }
        r_autXML.infNFeRow = oInfNFeRow;

        objNFe.autXML.AddautXMLRow(r_autXML);
      }

      #endregion

      #region Seta informações do produto

      // These totals are built from the items. tTotal_II becomes vII, and the three desoneration
      // sums are added to the header discount in ICMSTot.
      var tTotal_II = 0M;
      var tValor_Frete = 0M;
      var tValor_Seguro = 0M;
      var tValor_Despesas_Acessorias = 0M;
      var vValorTotalDesoneracao_ICMS = 0M;
      var vValorTotalDesoneracao_PIS = 0M;
      var vValorTotalDesoneracao_COFINS = 0M;
      // tSequencia is the 1-based item number written to nItem. It also marks the last item for
      // the proration below, so it must only be increased at the very end of the loop body.
      var tSequencia = 1;

      foreach (var item in objNota_Fiscal.Itens)
      {
        // The same desoneration amounts are also added to this item's vDesc further down, so item
        // and header discounts both include them.
        vValorTotalDesoneracao_ICMS += item.ICMS_Valor_Desoneracao;
        vValorTotalDesoneracao_PIS += item.PIS_Valor_Desoneracao;
        vValorTotalDesoneracao_COFINS += item.COFINS_Valor_Desoneracao;

        // Relação de relacionamentos
        var oDetRow = objNFe.det.NewdetRow();
        // Rows must be linked to their parents in order: det to infNFe, then prod and imposto to
        // det, and the tax groups to imposto.
        oDetRow.nItem = tSequencia.ToString();
        oDetRow.infNFeRow = oInfNFeRow;
        objNFe.det.AdddetRow(oDetRow);

        var oProdRow = objNFe.prod.NewprodRow();

        var tDescricao_Produto = string.Empty;
        var aux_Cod_Cliente_Mask = string.Empty;
        var tPedido_Compra_Cliente = string.Empty;

        //Busca a mascara do fornecedor ou cliente caso tenha habilitado o parametro
        if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Cliente != null)
        {
          // With NFE_CODE_MASK set to "1", the client's code mask is preferred when a Cliente
          // exists, otherwise the supplier's. The result is not sent in cProd; it only appears in
          // infAdProd as "SEU COD: ".
          aux_Cod_Cliente_Mask = Pegar_Texto_Acertado(item.Produto.Pegar_Mascara_Cliente(objNota_Fiscal.Destinatario.Cliente));
        }
        else if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Fornecedor != null)
        {
          aux_Cod_Cliente_Mask = Pegar_Texto_Acertado(item.Produto.Pegar_Mascara_Fornecedor(objNota_Fiscal.Destinatario.Fornecedor));
        }

        // The customer order number is read from the item only when NFE_PEDIDO_CLIENTE is "1". It
        // feeds xPed and the infAdProd text.
        if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE", objNota_Fiscal.Filial, "").Valor == "1")
          if (item.Numero_Pedido_Cliente != string.Empty)
            tPedido_Compra_Cliente = Pegar_Texto_Acertado(item.Numero_Pedido_Cliente);

        oProdRow.cProd = Pegar_Texto_Acertado(item.Codigo);
        // cEAN and cEANTrib are both set from the same GTIN, so a product without a GTIN sends
        // both empty.
        if (item.Produto.Codigo_GTIN != string.Empty)
          oProdRow.cEAN = item.Produto.Codigo_GTIN;
        else
          oProdRow.cEAN = string.Empty;

        // With NFE_DESC_MASK on, an empty masked description falls back to the plain one. With it
        // off, the item's mask is cleared through Limpar_Mascara, which changes the item itself
        // and not only the XML.
        if (clsParametro.Pegar(myConexao, "NFE_DESC_MASK", objNota_Fiscal.Filial, "").Valor == "1")
        {
          if (item.Descricao_Mascarada != string.Empty)
            tDescricao_Produto = Pegar_Texto_Acertado(item.Descricao_Mascarada);
          else
            tDescricao_Produto = Pegar_Texto_Acertado(item.Descricao);
        }
        else
        {
          tDescricao_Produto = Pegar_Texto_Acertado(item.Descricao);
          item.Limpar_Mascara();
        }

        oProdRow.xProd = tDescricao_Produto;
        // Services are sent with NCM "00" instead of the product's NCM.
        if (!(item.Produto.Eh_Servico))
        {
          oProdRow.NCM = item.Produto.NCM;
        }
        else
        {
          oProdRow.NCM = "00";
        }

        oProdRow.NVE = string.Empty;
        oProdRow.EXTIPI = string.Empty;
        // Only the digits of the CFOP are kept, so "5.102" would become "5102". The same digits
        // decide the comb and II groups below.
        oProdRow.CFOP = Texto.Pegar_Numeros(item.CFOPP.ID);
        oProdRow.uCom = Pegar_Texto_Acertado(item.Unidade_Medida.ID);
        // Quantity uses 4 decimals, unit value 10 and total 2, as formatted by
        // Formatar_Numero_SQL.
        oProdRow.qCom = Numeros_Classe.Formatar_Numero_SQL(item.Quantidade, 4);
        oProdRow.vUnCom = Numeros_Classe.Formatar_Numero_SQL(item.Valor_Unitario, 10);
        oProdRow.vProd = Numeros_Classe.Formatar_Numero_SQL(item.Total_Produto_Servico, 2);
        oProdRow.CEST = Texto.Pegar_Numeros(item.CEST);

        if (item.Produto.Codigo_GTIN != string.Empty)
        {
          oProdRow.cEANTrib = item.Produto.Codigo_GTIN;
        }
        else
        {
          oProdRow.cEANTrib = string.Empty;
        }

        // Unidade e quantidade tributáveis
        if (item.Mascara_Unidade == null)
        {
          // Without a unit mask the taxable unit, quantity and unit value equal the commercial
          // ones.
          oProdRow.uTrib = Pegar_Texto_Acertado(item.Unidade_Medida.ID);
          oProdRow.qTrib = Numeros_Classe.Formatar_Numero_SQL(item.Quantidade, 4);
          oProdRow.vUnTrib = Numeros_Classe.Formatar_Numero_SQL(item.Valor_Unitario, 10);
        }
        else
        {
          // With a mask, the taxable unit value is the item total divided by the converted
          // quantity, rounded to 10 places away from zero. For example, 100.00 over 120 converted
          // units gives 0.8333333333. A converted quantity of 0 gives a unit value of 0 instead of
          // dividing by zero.
          var tQuantidadeUnidadeTributavel = item.Mascara_Unidade.Pegar_Quantidade_Total_Destino(item.Quantidade);

          var tValorUnitarioUnidadeTributavel = 0M;
          if (tQuantidadeUnidadeTributavel > 0) tValorUnitarioUnidadeTributavel = Math.Round((item.Total_Produto_Servico / tQuantidadeUnidadeTributavel), 10, MidpointRounding.AwayFromZero);

          oProdRow.uTrib = Pegar_Texto_Acertado(item.Mascara_Unidade.Unidade_Medida_Destino.ID);
          oProdRow.qTrib = Numeros_Classe.Formatar_Numero_SQL(tQuantidadeUnidadeTributavel, 4);
          oProdRow.vUnTrib = Numeros_Classe.Formatar_Numero_SQL(tValorUnitarioUnidadeTributavel, 10);
        }

        // Items that do not enter the note total are flagged with "0"; all others with "1".
        if (!item.Item_Entra_Total_Nota)
        {
          oProdRow.indTot = "0";
        }
        else
        {
          oProdRow.indTot = "1";
        }

        if (!string.IsNullOrWhiteSpace(tPedido_Compra_Cliente))
        {
          // xPed sends only the first 15 characters of the order number, while the infAdProd text
          // further down uses the whole number.
          oProdRow.xPed = Pegar_Texto_Acertado(Texto.Pegar_Esquerda(tPedido_Compra_Cliente, 15));
        }
        else
        {
          oProdRow.xPed = string.Empty;
        }

        // The item position is only formatted when the recipient is a client with a parameter
        // named NFE_nItemPed_MASK_CUST_ followed by the client ID. That value is used as a .NET
        // numeric format, so mask "000000" turns "12" into "000012".
        if (!string.IsNullOrWhiteSpace(item.Posicao_Pedido_Compra_Cliente))
        {
          var nItemPedMask = string.Empty;
          if (objNota_Fiscal.Destinatario.Cliente != null)
          {
            nItemPedMask = $"NFE_nItemPed_MASK_CUST_{objNota_Fiscal.Destinatario.Cliente.ID}";
            nItemPedMask = clsParametro.Pegar(myConexao, nItemPedMask, "").Valor;
          }

          if (!string.IsNullOrWhiteSpace(nItemPedMask))
          {
            try
            {
              // A position that is not an integer makes Convert throw, and the raw text is used
              // instead.
              oProdRow.nItemPed = Convert.ToInt32(item.Posicao_Pedido_Compra_Cliente).ToString(nItemPedMask);
            }
            catch
            {
              oProdRow.nItemPed = item.Posicao_Pedido_Compra_Cliente.ToString();
            }
          }
          else
          {
            oProdRow.nItemPed = item.Posicao_Pedido_Compra_Cliente.ToString();
          }
        }
        else
        {
          oProdRow.nItemPed = string.Empty;
        }

        // A position whose digits equal 0, such as "000", is removed. When the conversion throws,
        // for example on an empty digit string, the value is kept as it is.
        try
        {
          if (Convert.ToInt32(Texto.Pegar_Numeros(oProdRow.nItemPed)) == 0)
            oProdRow.nItemPed = string.Empty;
        }
        catch
        {
        }

        // The FCI number is compared as text with the all-zero GUID form. When it differs, the
        // uppercased GUID goes into nFCI.
        if (item.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
        {
          oProdRow.nFCI = item.Numero_FCI.ToString().ToUpper();
        }
        else
        {
          oProdRow.nFCI = string.Empty;
        }

        // All four prorated charges start at zero, so an item that falls through the branches
        // below still sends "0" in each.
        oProdRow.nRECOPI = string.Empty;
        oProdRow.vFrete = Numeros_Classe.Formatar_Numero_SQL(0, 2);
        oProdRow.vSeg = Numeros_Classe.Formatar_Numero_SQL(0, 2);
        oProdRow.vDesc = Numeros_Classe.Formatar_Numero_SQL(0, 2);
        oProdRow.vOutro = Numeros_Classe.Formatar_Numero_SQL(0, 2);

        //Calcula o frete
        if (objNota_Fiscal.Total_Frete > 0)
        {
          // With one item it takes the whole freight. Each earlier item gets round(item total /
          // Total_Quantidade_x_Unitario * freight, 2) with .NET's default to-even rounding. The
          // last item gets freight minus the sum given so far. For example, 10.00 over three equal
          // items gives 3.33, 3.33 and 3.34. A Total_Quantidade_x_Unitario of 0 makes the decimal
          // division throw.
          if (objNota_Fiscal.Itens.Count == 1)
          {
            oProdRow.vFrete = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
          }
          else if (tSequencia < objNota_Fiscal.Itens.Count)
          {
            tValor_Frete = Math.Round(((item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Frete), 2);
            vTotal_Frete_Parcial += tValor_Frete;
            oProdRow.vFrete = Numeros_Classe.Formatar_Numero_SQL(tValor_Frete, 2);
          }
          else if ((objNota_Fiscal.Itens.Count > 1) && (tSequencia == objNota_Fiscal.Itens.Count)) //Ultimo item
          {
            tValor_Frete = objNota_Fiscal.Total_Frete - vTotal_Frete_Parcial;
            oProdRow.vFrete = Numeros_Classe.Formatar_Numero_SQL(tValor_Frete, 2);
          }
        }
        else
        {
          oProdRow.vFrete = Numeros_Classe.Formatar_Numero_SQL(0, 2);
        }

        // Calcula o seguro
        if (objNota_Fiscal.Total_Seguro > 0)
        {
          // Insurance is spread exactly like freight, with its own running sum, so a remainder in
          // one does not affect the other.
          if (objNota_Fiscal.Itens.Count == 1)
          {
            oProdRow.vSeg = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
          }
          else if (tSequencia < objNota_Fiscal.Itens.Count)
          {
            tValor_Seguro = Math.Round((item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Seguro, 2);
            vTotal_Seguro_Parcial = vTotal_Seguro_Parcial + tValor_Seguro;
            oProdRow.vSeg = Numeros_Classe.Formatar_Numero_SQL(tValor_Seguro, 2);
          }
          else if ((objNota_Fiscal.Itens.Count > 1) && (tSequencia == objNota_Fiscal.Itens.Count))
          {
            tValor_Seguro = objNota_Fiscal.Total_Seguro - vTotal_Seguro_Parcial;
            oProdRow.vSeg = Numeros_Classe.Formatar_Numero_SQL(tValor_Seguro, 2);
          }
        }
        else
        {
          oProdRow.vSeg = Numeros_Classe.Formatar_Numero_SQL(0, 2);
        }

        // Calcular o desconto
        var tDescontoll = 0M;
        // The discount share is worked out like freight. The item's three desoneration values are
        // added afterwards, so an item with no header discount can still send a positive vDesc.
        if (objNota_Fiscal.Total_Desconto > 0)
        {
          if (objNota_Fiscal.Itens.Count == 1)
          {
            tDescontoll = objNota_Fiscal.Total_Desconto;
          }
          else if (tSequencia < objNota_Fiscal.Itens.Count)
          {
            tDescontoll = Math.Round((item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Desconto, 2);
            vTotal_Desconto_Parcial = vTotal_Desconto_Parcial + tDescontoll;
          }
          else if ((objNota_Fiscal.Itens.Count > 1) && (tSequencia == objNota_Fiscal.Itens.Count))
          {
            tDescontoll = objNota_Fiscal.Total_Desconto - vTotal_Desconto_Parcial;
          }
        }

        tDescontoll = tDescontoll + item.ICMS_Valor_Desoneracao + item.PIS_Valor_Desoneracao + item.COFINS_Valor_Desoneracao;

        // Only a positive total is written; zero or a negative sum sends "0".
        if (tDescontoll > 0)
        {
          oProdRow.vDesc = Numeros_Classe.Formatar_Numero_SQL(tDescontoll, 2);
        }
        else
        {
          oProdRow.vDesc = Numeros_Classe.Formatar_Numero_SQL(0, 2);
        }

        // Calcula a Despesa
        if (objNota_Fiscal.Total_Despesas_Acessorias > 0)
        {
          // Other charges are spread the same way into vOutro, which matches the header vOutro.
          if (objNota_Fiscal.Itens.Count == 1)
          {
            oProdRow.vOutro = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
          }
          else if (tSequencia < objNota_Fiscal.Itens.Count)
          {
            tValor_Despesas_Acessorias = Math.Round((item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Despesas_Acessorias, 2);
            vTotal_Despesas_Acessorias_Parcial = vTotal_Despesas_Acessorias_Parcial + tValor_Despesas_Acessorias;
            oProdRow.vOutro = Numeros_Classe.Formatar_Numero_SQL(tValor_Despesas_Acessorias, 2);
          }
          else if ((objNota_Fiscal.Itens.Count > 1) && (tSequencia == objNota_Fiscal.Itens.Count))
          {
            tValor_Despesas_Acessorias = objNota_Fiscal.Total_Despesas_Acessorias - vTotal_Despesas_Acessorias_Parcial;
            oProdRow.vOutro = Numeros_Classe.Formatar_Numero_SQL(tValor_Despesas_Acessorias, 2);
          }
        }
        else
        {
          oProdRow.vOutro = Numeros_Classe.Formatar_Numero_SQL(0, 2);
        }

        // The prod row is added only after every value is set, and it becomes the parent of the
        // DI, detExport and comb rows below.
        oProdRow.detRow = oDetRow;
        objNFe.prod.AddprodRow(oProdRow);

        #region Seta Importação

        // Each import declaration adds a DI row with dates in yyyy-MM-dd and an empty UFTerceiro
        // when there is no acquirer UF. Each addition under it adds an adi row linked to that DI
        // row.
        foreach (var I in item.Declaracoes_Importacao)
        {
          var objDIRow = objNFe.DI.NewDIRow();
          objDIRow.nDI = Pegar_Texto_Acertado(I.Numero);
          objDIRow.dDI = I.Data_Registro.ToString("yyyy-MM-dd");
          objDIRow.xLocDesemb = Pegar_Texto_Acertado(I.Local_Desembaraco);
          objDIRow.UFDesemb = Pegar_Texto_Acertado(I.UF_Desembaraco);
          objDIRow.dDesemb = I.Data_Desembaraco.ToString("yyyy-MM-dd");
          objDIRow.tpViaTransp = ((int) I.Via_Transporte).ToString();
          objDIRow.vAFRMM = Numeros_Classe.Formatar_Numero_SQL(I.Valor_AFRMM, 2);
          objDIRow.tpIntermedio = ((int) I.Tipo_Intermediacao).ToString();
          objDIRow.CNPJ = I.Adquirente_CNPJ;
          if (I.Adquirente_UF != null)
            objDIRow.UFTerceiro = I.Adquirente_UF.Sigla;
          else
            objDIRow.UFTerceiro = string.Empty;

          objDIRow.cExportador = Pegar_Texto_Acertado(I.Codigo_Exportador);
          objDIRow.prodRow = oProdRow;

          objNFe.DI.AddDIRow(objDIRow);

          foreach (var J in I.Adicoes)
          {
            var objadiRow = objNFe.adi.NewadiRow();
            // Addition number and sequence use 0 decimals, so they are written as whole numbers.
            objadiRow.nAdicao = Numeros_Classe.Formatar_Numero_SQL(J.Numero, 0);
            objadiRow.nSeqAdic = Numeros_Classe.Formatar_Numero_SQL(J.Sequencial, 0);
            objadiRow.cFabricante = Pegar_Texto_Acertado(J.Codigo_Fabricante);
            objadiRow.vDescDI = Numeros_Classe.Formatar_Numero_SQL(J.Valor_Desconto, 2);
            objadiRow.nDraw = Pegar_Texto_Acertado(J.Numero_Drawback);
            objadiRow.DIRow = objDIRow;
            objNFe.adi.AddadiRow(objadiRow);
          }
        }

        #endregion

        #region Seta informações de exportação

        // Each export entry adds a detExport row. An exportInd child is only added when the
        // registration number has text, and then the referenced access key must also be present.
        foreach (var I in item.Informacoes_Exportacao)
        {
          // Relação de relacionamentos
          var objdetExport = objNFe.detExport.NewdetExportRow();
          objdetExport.nDraw = Pegar_Texto_Acertado(I.Numero_Drawback);
          objdetExport.prodRow = oProdRow;
          objNFe.detExport.AdddetExportRow(objdetExport);

          if (!string.IsNullOrWhiteSpace(I.Numero_Registro_Exportacao))
          {
            var objexportInd = objNFe.exportInd.NewexportIndRow();
            objexportInd.nRE = I.Numero_Registro_Exportacao;
            objexportInd.chNFe = I.Chave_Acesso_Referenciada.Chave_Acesso;
            objexportInd.qExport = Numeros_Classe.Formatar_Numero_SQL(I.Quantidade_Exportado, 2);
            objexportInd.detExportRow = objdetExport;
            objNFe.exportInd.AddexportIndRow(objexportInd);
          }
        }

        #endregion

        #region Seta informações de Combustivel

        var tCFOP = Texto.Pegar_Numeros(item.CFOPP.ID);

        // The comb group is only added when the CFOP digits are one of the codes listed here. Any
        // other CFOP adds no comb row, even for a product that has an ANP code.
        if (tCFOP == "1651" ||
            tCFOP == "1652" ||
            tCFOP == "1653" ||
            tCFOP == "1658" ||
            tCFOP == "1659" ||
            tCFOP == "1660" ||
            tCFOP == "1661" ||
            tCFOP == "1662" ||
            tCFOP == "1663" ||
            tCFOP == "1664" ||
            tCFOP == "2651" ||
            tCFOP == "2652" ||
            tCFOP == "2653" ||
            tCFOP == "2658" ||
            tCFOP == "2659" ||
            tCFOP == "2660" ||
            tCFOP == "2661" ||
            tCFOP == "2662" ||
            tCFOP == "2663" ||
            tCFOP == "2664" ||
            tCFOP == "3651" ||
            tCFOP == "3652" ||
            tCFOP == "3653" ||
            tCFOP == "5651" ||
            tCFOP == "5652" ||
            tCFOP == "5653" ||
            tCFOP == "5654" ||
            tCFOP == "5655" ||
            tCFOP == "5656" ||
            tCFOP == "5657" ||
            tCFOP == "5658" ||
            tCFOP == "5659" ||
            tCFOP == "5660" ||
            tCFOP == "5661" ||
            tCFOP == "5662" ||
            tCFOP == "5663" ||
            tCFOP == "5664" ||
            tCFOP == "5665" ||
            tCFOP == "5666" ||
            tCFOP == "5667" ||
            tCFOP == "6651" ||
            tCFOP == "6652" ||
            tCFOP == "6653" ||
            tCFOP == "6654" ||
            tCFOP == "6655" ||
            tCFOP == "6656" ||
            tCFOP == "6657" ||
            tCFOP == "6658" ||
            tCFOP == "6659" ||
            tCFOP == "6660" ||
            tCFOP == "6661" ||
            tCFOP == "6662" ||
            tCFOP == "6663" ||
            tCFOP == "6664" ||
            tCFOP == "6665" ||
            tCFOP == "6666" ||
            tCFOP == "6667" ||
            tCFOP == "7651" ||
            tCFOP == "7654" ||
            tCFOP == "7667")
        {
          //Atenção, healiza os campos de GNV por último pois cProdAp e pMixGN não existe outros produtos
          var objcombRow = objNFe.comb.NewcombRow();
          // pMixGN carries the product's gas percentage with 4 decimals only for one specific ANP
          // code. Every other code, or a missing ANP record, sends 0.
          if (item.Produto.Codigo_ANP != null)
          {
            objcombRow.cProdANP = item.Produto.Codigo_ANP.ID;

            if (item.Produto.Codigo_ANP.ID == "210203001")
            {
              objcombRow.pMixGN = Numeros_Classe.Formatar_Numero_SQL(item.Produto.Percentual_Gas_Natural, 4);
            }
            else
            {
              objcombRow.pMixGN = Numeros_Classe.Formatar_Numero_SQL(0, 2);
            }
          }
          else
          {
            objcombRow.cProdANP = string.Empty;
            objcombRow.pMixGN = Numeros_Classe.Formatar_Numero_SQL(0, 2);
          }

          // UFCons is always the recipient's UF, even when the goods go to a separate delivery
          // place.
          objcombRow.UFCons = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;

          objcombRow.prodRow = oProdRow;

          objNFe.comb.AddcombRow(objcombRow);
        }

        #endregion

        #region Impostos

        // Each item gets exactly one imposto row. vTotTrib is the item's transparency-law value,
        // or 0 when it is not positive.
        var oRowImposto = objNFe.imposto.NewimpostoRow();
        oRowImposto.detRow = oDetRow;

        if (item.Lei_Transparencia_Valor_Total > 0.0M)
        {
          oRowImposto.vTotTrib = Numeros_Classe.Formatar_Numero_SQL(item.Lei_Transparencia_Valor_Total, 2);
        }
        else
        {
          oRowImposto.vTotTrib = Numeros_Classe.Formatar_Numero_SQL(0, 2);
        }

        objNFe.imposto.AddimpostoRow(oRowImposto);

        #endregion

        #region ICMS
        // The origin defaults to "0" when the origin object is null or its ID is blank.
        var tICMS_Origem = string.Empty;
        var tICMS_CST = string.Empty;
        var tICMS_CSOSN = string.Empty;

        var oRowICMS = objNFe.ICMS.NewICMSRow();
        oRowICMS.impostoRow = oRowImposto;
        objNFe.ICMS.AddICMSRow(oRowICMS);

        if (item.CST_ICMS_Origem != null)
        {
          // Campo origem da NFe
          if (!string.IsNullOrWhiteSpace(item.CST_ICMS_Origem.ID))
          {
            tICMS_Origem = item.CST_ICMS_Origem.ID;
            if (tICMS_Origem == string.Empty) tICMS_Origem = "0";
          }
          else
          {
            tICMS_Origem = "0";
          }
        }
        else
        {
          tICMS_Origem = "0";
        }

        // CST_ICMS must not be null here, because, unlike the origin and CSOSN, it is read without
        // a check.
        tICMS_CST = item.CST_ICMS.ID;
        tICMS_CSOSN = item.CSOSN != null && !string.IsNullOrWhiteSpace(item.CSOSN.ID) ? item.CSOSN.ID : string.Empty;

        /***************VERIFICA O CST E CSOST********************/
        // Se o regime de emissao é o Simples sempre enviar o campo tICMS_CSOSN
        if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
        {
          // A Simples Nacional branch with no CSOSN on the item falls back to "101", so such items
          // still get a CSOSN group.
          if (string.IsNullOrWhiteSpace(tICMS_CSOSN))
          {
            tICMS_CSOSN = "101";
          }
        }

        //Envia as tag ICMS00, ICMS10, ICMS20, ICMS30, ICMS40, ICMS41, ICMS50, ICMS51, ICMS60, ICMS70, ICMS90
        if (!(objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional))
        {
          // Outside Simples Nacional only the CST decides the group and the CSOSN is ignored. A
          // CST not listed here adds only the empty ICMS parent row, with no CST group under it.
          switch (tICMS_CST)
          {
            case "00":
              var oRowICMS00 = objNFe.ICMS00.NewICMS00Row();
              oRowICMS00.orig = tICMS_Origem;
              oRowICMS00.CST = "00";
              // Base mode "0" and ST base mode "4" are fixed in every group. The ST rate always
              // comes from the recipient UF's internal rate, not from the item.
              oRowICMS00.modBC = "0";
              oRowICMS00.vBC = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_BC_Valor, 2);
              oRowICMS00.pICMS = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_Aliquota, 2);
              oRowICMS00.vICMS = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_Valor, 2);
              oRowICMS00.ICMSRow = oRowICMS;
              objNFe.ICMS00.AddICMS00Row(oRowICMS00);
              break;
            case "10":
              var oRowICMS10 = objNFe.ICMS10.NewICMS10Row();
              oRowICMS10.orig = tICMS_Origem;
              oRowICMS10.CST = "10";
              oRowICMS10.modBC = "0";
              oRowICMS10.vBC = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_BC_Valor, 2);
              oRowICMS10.pICMS = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_Aliquota, 2);
              oRowICMS10.vICMS = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_Valor, 2);
              oRowICMS10.modBCST = "4";
              oRowICMS10.pMVAST = Numeros_Classe.Formatar_Numero_SQL(item.IVA, 2);
              oRowICMS10.pRedBCST = Numeros_Classe.Formatar_Numero_SQL(0, 2);
              oRowICMS10.vBCST = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_ST_BC_Valor, 2);
              // The ST rate comes from the recipient UF, while the ST base and value come from the
              // item, so this rate is not recomputed from them.
              oRowICMS10.pICMSST = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
              oRowICMS10.vICMSST = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_ST_Valor, 2);
              oRowICMS10.ICMSRow = oRowICMS;
              objNFe.ICMS10.AddICMS10Row(oRowICMS10);
              break;
            case "20":
              var oRowICMS20 = objNFe.ICMS20.NewICMS20Row();
              oRowICMS20.orig = tICMS_Origem;
              oRowICMS20.CST = "20";
              oRowICMS20.modBC = "0";
              oRowICMS20.pRedBC = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_Reducao_Aliquota, 2);
              oRowICMS20.vBC = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_BC_Valor, 2);
              oRowICMS20.pICMS = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_Aliquota, 2);
              oRowICMS20.vICMS = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_Valor, 2);
              // vICMSDeson is always sent as 0 with reason "9". The item's ICMS desoneration is
              // carried in vDesc instead.
              oRowICMS20.vICMSDeson = Numeros_Classe.Formatar_Numero_SQL(0m, 2);
              oRowICMS20.motDesICMS = "9";
              oRowICMS20.ICMSRow = oRowICMS;
              objNFe.ICMS20.AddICMS20Row(oRowICMS20);
              break;
            case "30":
              var oRowICMS30 = objNFe.ICMS30.NewICMS30Row();
              oRowICMS30.orig = tICMS_Origem;
              oRowICMS30.CST = "30";
              oRowICMS30.modBCST = "4";
              oRowICMS30.pMVAST = Numeros_Classe.Formatar_Numero_SQL(item.IVA, 2);
              oRowICMS30.pRedBCST = Numeros_Classe.Formatar_Numero_SQL(0, 2);
              oRowICMS30.vBCST = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_ST_BC_Valor, 2);
              oRowICMS30.pICMSST = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
              oRowICMS30.vICMSST = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_ST_Valor, 2);
              oRowICMS30.vICMSDeson = Numeros_Classe.Formatar_Numero_SQL(0m, 2);
              oRowICMS30.motDesICMS = "9";
              oRowICMS30.ICMSRow = oRowICMS;
              objNFe.ICMS30.AddICMS30Row(oRowICMS30);
              break;
            // CSTs 40, 41 and 50 share the ICMS40 group and keep their own code in CST.
            case "40":
            case "41":
            case "50":
              var oRowICMS40 = objNFe.ICMS40.NewICMS40Row();
              oRowICMS40.orig = tICMS_Origem;
              oRowICMS40.CST = tICMS_CST;
              oRowICMS40.vICMSDeson = Numeros_Classe.Formatar_Numero_SQL(0m, 2);
              oRowICMS40.motDesICMS = "9";
              oRowICMS40.ICMSRow = oRowICMS;
              objNFe.ICMS40.AddICMS40Row(oRowICMS40);
              break;
            case "51":
              var oRowICMS51 = objNFe.ICMS51.NewICMS51Row();
              oRowICMS51.orig = tICMS_Origem;
              oRowICMS51.CST = "51";
              oRowICMS51.modBC = "0";
              oRowICMS51.pRedBC = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_Reducao_Aliquota, 2);
              oRowICMS51.vBC = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_BC_Valor, 2);
              oRowICMS51.pICMS = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_Aliquota, 2);
              // Deferral fields in CST 51 are always zero, so vICMS carries the item's full ICMS
              // value.
              oRowICMS51.vICMSOp = Numeros_Classe.Formatar_Numero_SQL(0m, 2);
              oRowICMS51.pDif = Numeros_Classe.Formatar_Numero_SQL(0m, 2);
              oRowICMS51.vICMSDif = Numeros_Classe.Formatar_Numero_SQL(0m, 2);
              oRowICMS51.vICMS = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_Valor, 2);
              oRowICMS51.ICMSRow = oRowICMS;
              objNFe.ICMS51.AddICMS51Row(oRowICMS51);
              break;
            case "60":
              var oRowICMS60 = objNFe.ICMS60.NewICMS60Row();
              oRowICMS60.orig = tICMS_Origem;
              oRowICMS60.CST = "60";
              // Retained ST values are the string "0" without the two-decimal format used
              // elsewhere.
              oRowICMS60.vBCSTRet = "0";
              oRowICMS60.vICMSSTRet = "0";
              oRowICMS60.ICMSRow = oRowICMS;
              objNFe.ICMS60.AddICMS60Row(oRowICMS60);
              break;
            case "70":
              var oRowICMS70 = objNFe.ICMS70.NewICMS70Row();
              oRowICMS70.orig = tICMS_Origem;
              oRowICMS70.CST = "70";
              oRowICMS70.modBC = "0";
              oRowICMS70.pRedBC = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_Reducao_Aliquota, 2);
              oRowICMS70.vBC = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_BC_Valor, 2);
              oRowICMS70.pICMS = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_Aliquota, 2);
              oRowICMS70.vICMS = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_Valor, 2);
              oRowICMS70.modBCST = "4";
              oRowICMS70.pMVAST = Numeros_Classe.Formatar_Numero_SQL(item.IVA, 2);
              oRowICMS70.pRedBCST = Numeros_Classe.Formatar_Numero_SQL(0, 2);
              oRowICMS70.vBCST = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_ST_BC_Valor, 2);
              oRowICMS70.pICMSST = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
              oRowICMS70.vICMSST = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_ST_Valor, 2);
              oRowICMS70.vICMSDeson = Numeros_Classe.Formatar_Numero_SQL(0m, 2);
              oRowICMS70.motDesICMS = "9";
              oRowICMS70.ICMSRow = oRowICMS;
              objNFe.ICMS70.AddICMS70Row(oRowICMS70);
              break;
            case "90":
              var oRowICMS90 = objNFe.ICMS90.NewICMS90Row();
              oRowICMS90.orig = tICMS_Origem;
              oRowICMS90.CST = "90";
              oRowICMS90.modBC = "0";
              oRowICMS90.vBC = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_BC_Valor, 2);
              oRowICMS90.pRedBC = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_Reducao_Aliquota, 2);
              oRowICMS90.pICMS = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_Aliquota, 2);
              oRowICMS90.vICMS = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_Valor, 2);
              oRowICMS90.modBCST = "4";
              oRowICMS90.pMVAST = Numeros_Classe.Formatar_Numero_SQL(item.IVA, 2);
              oRowICMS90.pRedBCST = Numeros_Classe.Formatar_Numero_SQL(0, 2);
              oRowICMS90.vBCST = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_ST_BC_Valor, 2);
              oRowICMS90.pICMSST = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
              oRowICMS90.vICMSST = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_ST_Valor, 2);
              oRowICMS90.vICMSDeson = Numeros_Classe.Formatar_Numero_SQL(0m, 2);
              oRowICMS90.motDesICMS = "9";
              oRowICMS90.ICMSRow = oRowICMS;
              objNFe.ICMS90.AddICMS90Row(oRowICMS90);
              break;
          }
        } // Envia as tag ICMSSN101, ICMSSN102, ICMSSN201, ICMSSN202, ICMSSN500, ICMSSN900
        else
        {
          // Under Simples Nacional only the CSOSN decides the group. A code not listed here adds
          // only the empty ICMS parent row.
          switch (tICMS_CSOSN)
          {
            case "101":
              var oRowICMSSN101 = objNFe.ICMSSN101.NewICMSSN101Row();
              oRowICMSSN101.orig = tICMS_Origem;
              oRowICMSSN101.CSOSN = "101";
              oRowICMSSN101.pCredSN = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
              // The credit is rate / 100 * item total. For example, a rate of 2.56 on 1000.00
              // gives 25.60.
              oRowICMSSN101.vCredICMSSN = Numeros_Classe.Formatar_Numero_SQL((((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100.0M) * item.Total_Produto_Servico)), 2);
              oRowICMSSN101.ICMSRow = oRowICMS;
              objNFe.ICMSSN101.AddICMSSN101Row(oRowICMSSN101);
              break;
            // CSOSNs 102, 103, 300 and 400 share the ICMSSN102 group with only origin and code.
            case "102":
            case "103":
            case "300":
            case "400":
              var oRowICMSSN102 = objNFe.ICMSSN102.NewICMSSN102Row();
              oRowICMSSN102.orig = tICMS_Origem;
              oRowICMSSN102.CSOSN = tICMS_CSOSN;
              oRowICMSSN102.ICMSRow = oRowICMS;
              objNFe.ICMSSN102.AddICMSSN102Row(oRowICMSSN102);
              break;
            case "201":
              var oRowICMSSN201 = objNFe.ICMSSN201.NewICMSSN201Row();
              oRowICMSSN201.orig = tICMS_Origem;
              oRowICMSSN201.CSOSN = "201";
              oRowICMSSN201.modBCST = "4";
              // pMVAST is the item's margin when it is positive and 0 otherwise, so a negative
              // margin is sent as 0.
              if (item.IVA > 0.0M)
              {
                oRowICMSSN201.pMVAST = Numeros_Classe.Formatar_Numero_SQL(item.IVA, 2);
              }
              else
              {
                oRowICMSSN201.pMVAST = Numeros_Classe.Formatar_Numero_SQL(0m, 2);
              }
              oRowICMSSN201.pRedBCST = Numeros_Classe.Formatar_Numero_SQL(0, 2);
              oRowICMSSN201.vBCST = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_ST_BC_Valor, 2);
              oRowICMSSN201.pICMSST = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
              oRowICMSSN201.vICMSST = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_ST_Valor, 2);
              oRowICMSSN201.pCredSN = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
              oRowICMSSN201.vCredICMSSN = Numeros_Classe.Formatar_Numero_SQL((((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100.0M) * item.Total_Produto_Servico)), 2);
              oRowICMSSN201.ICMSRow = oRowICMS;
              objNFe.ICMSSN201.AddICMSSN201Row(oRowICMSSN201);
              break;
            case "202":
            // CSOSNs 202 and 203 share the same group and carry no Simples credit fields.
            case "203":
              var oRowICMSSN202 = objNFe.ICMSSN202.NewICMSSN202Row();
              oRowICMSSN202.orig = tICMS_Origem;
              oRowICMSSN202.CSOSN = tICMS_CSOSN;
              oRowICMSSN202.modBCST = "4";
              if (item.IVA > 0.0M)
              {
                oRowICMSSN202.pMVAST = Numeros_Classe.Formatar_Numero_SQL(item.IVA, 2);
              }
              else
              {
                oRowICMSSN202.pMVAST = Numeros_Classe.Formatar_Numero_SQL(0m, 2);
              }

              oRowICMSSN202.pRedBCST = Numeros_Classe.Formatar_Numero_SQL(0, 2);
              oRowICMSSN202.vBCST = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_ST_BC_Valor, 2);
              oRowICMSSN202.pICMSST = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
              oRowICMSSN202.vICMSST = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_ST_Valor, 2);
              oRowICMSSN202.ICMSRow = oRowICMS;
              objNFe.ICMSSN202.AddICMSSN202Row(oRowICMSSN202);
              break;
            case "500":
              var oRowICMSSN500 = objNFe.ICMSSN500.NewICMSSN500Row();
              oRowICMSSN500.orig = tICMS_Origem;
              oRowICMSSN500.CSOSN = "500";
              // As in CST 60, retained values are the plain string "0".
              oRowICMSSN500.vBCSTRet = "0";
              oRowICMSSN500.vICMSSTRet = "0";
              oRowICMSSN500.ICMSRow = oRowICMS;
              objNFe.ICMSSN500.AddICMSSN500Row(oRowICMSSN500);
              break;
            case "900":
              var oRowICMSSN900 = objNFe.ICMSSN900.NewICMSSN900Row();
              oRowICMSSN900.orig = tICMS_Origem;
              oRowICMSSN900.CSOSN = "900";
              oRowICMSSN900.modBC = "0";
              oRowICMSSN900.vBC = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_BC_Valor, 2);
              if (item.ICMS_Reducao_Aliquota > 0.0M)
              {
                oRowICMSSN900.pRedBC = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_Reducao_Aliquota, 2);
              }
              else
              {
                oRowICMSSN900.pRedBC = Numeros_Classe.Formatar_Numero_SQL(0m, 2);
              }

              oRowICMSSN900.pICMS = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_Aliquota, 2);
              oRowICMSSN900.vICMS = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_Valor, 2);
              oRowICMSSN900.modBCST = "4";
              if (item.IVA > 0.0M)
              {
                oRowICMSSN900.pMVAST = Numeros_Classe.Formatar_Numero_SQL(item.IVA, 2);
              }
              else
              {
                oRowICMSSN900.pMVAST = Numeros_Classe.Formatar_Numero_SQL(0m, 2);
              }

              oRowICMSSN900.pRedBCST = Numeros_Classe.Formatar_Numero_SQL(0, 2);
              oRowICMSSN900.vBCST = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_ST_BC_Valor, 2);
              oRowICMSSN900.pICMSST = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
              oRowICMSSN900.vICMSST = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_ST_Valor, 2);
              // The credit fields are only worked out when both the item total and the Simples
              // rate are positive; otherwise both are sent as "0".
              if (item.Total_Produto_Servico > 0.0M && objNota_Fiscal.Filial.Aliquota_Simples_Nacional > 0.0M)
              {
                oRowICMSSN900.pCredSN = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                oRowICMSSN900.vCredICMSSN = Numeros_Classe.Formatar_Numero_SQL((((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100.0M) * item.Total_Produto_Servico)), 2);
              }
              else
              {
                oRowICMSSN900.pCredSN = "0";
                oRowICMSSN900.vCredICMSSN = "0";
              }
              oRowICMSSN900.ICMSRow = oRowICMS;
              objNFe.ICMSSN900.AddICMSSN900Row(oRowICMSSN900);
              break;
          }
        }
        #endregion

        #region IPI
        // Model 65 never gets an IPI group. Other models get one only when the item has a CST_IPI
        // ID or a positive IPI rate.
        if (!(objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65"))
        {
          if ((item.CST_IPI != null && !string.IsNullOrWhiteSpace(item.CST_IPI.ID)) || item.IPI_Aliquota > 0.00m)
          {
            //Montagem do grupo IPI
            var oRowIPI = objNFe.IPI.NewIPIRow();
            oRowIPI.clEnq = string.Empty;
            oRowIPI.CNPJProd = string.Empty;
            oRowIPI.cSelo = string.Empty;
            oRowIPI.qSelo = Numeros_Classe.Formatar_Numero_SQL(0, 2);
            // A blank framing code is sent as "999". The other IPI header fields are always empty,
            // and qSelo is 0.
            if (string.IsNullOrWhiteSpace(item.CENQ_IPI))
              oRowIPI.cEnq = "999";
            else
              oRowIPI.cEnq = item.CENQ_IPI;

            oRowIPI.impostoRow = oRowImposto;
            objNFe.IPI.AddIPIRow(oRowIPI);

            //Montagem do campo CST IPI
            var tCST_IPI = string.Empty;
            // A null CST_IPI only gets here through a positive rate, and is then treated as "50".
            if (item.CST_IPI == null)
              tCST_IPI = "50";
            else
              tCST_IPI = item.CST_IPI.ID;

            // CSTs 00, 49, 50 and 99 use the taxed group; any other code uses IPINT with the CST
            // alone.
            if (tCST_IPI == "00" || tCST_IPI == "49" || tCST_IPI == "50" ||
                tCST_IPI == "99")
            {
              var oRowIPITrib = objNFe.IPITrib.NewIPITribRow();
              oRowIPITrib.CST = tCST_IPI;
              // The base is the item's own IPI base when positive. Otherwise it is the item total
              // when a rate exists, else 0. For example, a 10% rate with no base on a 500.00 item
              // sends a base of 500.00.
              if (item.IPI_BC_Valor > 0.0M)
              {
                oRowIPITrib.vBC = Numeros_Classe.Formatar_Numero_SQL(item.IPI_BC_Valor, 2);
              }
              else
              {
                if (item.IPI_Aliquota > 0.0M)
                {
                  oRowIPITrib.vBC = Numeros_Classe.Formatar_Numero_SQL(item.Total_Produto_Servico, 2);
                }
                else
                {
                  oRowIPITrib.vBC = Numeros_Classe.Formatar_Numero_SQL(0m, 2);
                }
              }

              oRowIPITrib.pIPI = Numeros_Classe.Formatar_Numero_SQL(item.IPI_Aliquota, 2);
              oRowIPITrib.vIPI = Numeros_Classe.Formatar_Numero_SQL(item.IPI_Valor, 2);
              oRowIPITrib.qUnid = Numeros_Classe.Formatar_Numero_SQL(0m, 2);
              oRowIPITrib.vUnid = Numeros_Classe.Formatar_Numero_SQL(0m, 2);
              oRowIPITrib.IPIRow = oRowIPI;
              objNFe.IPITrib.AddIPITribRow(oRowIPITrib);
            }
            else
            {
              var oRowIPINT = objNFe.IPINT.NewIPINTRow();
              oRowIPINT.CST = tCST_IPI;
              oRowIPINT.IPIRow = oRowIPI;
              objNFe.IPINT.AddIPINTRow(oRowIPINT);
            }
          }
        }
        #endregion

        #region II
        // The CFOP digits are read again for the import-tax test.
        var tImportacao = false;
        tCFOP = clsFuncoes_Texto.Pegar_Numeros(item.CFOPP.ID);

        // An item gets the II group when it has an II base or value. Failing that, it gets one
        // when its CFOP starts with "3" and is not one of the five excluded codes, even if every
        // II value is 0.
        if (item.II_BC_Valor > 0m || item.II_Valor > 0m)
        {
          tImportacao = true;
        }
        else
        {
          if ((Texto.Pegar_Esquerda(tCFOP, 1) == "3"))
          {
            if ((tCFOP == "3201" | tCFOP == "3202" | tCFOP == "3211" | tCFOP == "3503" | tCFOP == "3553"))
            {
              tImportacao = false;
            }
            else
            {
              tImportacao = true;
            }
          }
          else
          {
            tImportacao = false;
          }
        }

        if (tImportacao)
        {
          var oRowII = objNFe.II.NewIIRow();
          oRowII.vBC = Numeros_Classe.Formatar_Numero_SQL(item.II_BC_Valor, 2);
          oRowII.vDespAdu = Numeros_Classe.Formatar_Numero_SQL(item.II_Valor_Despesas_Aduaneiras, 2);
          oRowII.vII = Numeros_Classe.Formatar_Numero_SQL(item.II_Valor, 2);
          oRowII.vIOF = Numeros_Classe.Formatar_Numero_SQL(item.II_Valor_IOF, 2);
          // Only items with an II group add to tTotal_II, which becomes the header vII.
          tTotal_II = tTotal_II + item.II_Valor;
          oRowII.impostoRow = oRowImposto;
          objNFe.II.AddIIRow(oRowII);
        }
        #endregion

        #region PIS
        // The PIS parent row is added before the CST is known, so every item always has exactly
        // one PIS group.
        var oRowPIS = objNFe.PIS.NewPISRow();
        oRowPIS.impostoRow = oRowImposto;
        objNFe.PIS.AddPISRow(oRowPIS);

        var tPIS_CST = string.Empty;

        // With no CST, PIS defaults to "01" when it has a value and "08" otherwise.
        if (item.CST_PIS == null || string.IsNullOrWhiteSpace(item.CST_PIS.ID))
        {
          if (item.PIS_Valor > 0)
          {
            tPIS_CST = "01";
          }
          else
          {
            tPIS_CST = "08";
          }
        }
        else
        {
          tPIS_CST = item.CST_PIS.ID;
        }

        // CSTs 01 and 02 use the rate group, and 04, 06, 07, 08 and 09 use the not-taxed group.
        // Every other code, such as "49" or "99", goes to PISOutr with the quantity fields fixed
        // at 0.
        if (tPIS_CST == "01" | tPIS_CST == "02")
        {
          var oRowPISAliq = objNFe.PISAliq.NewPISAliqRow();
          oRowPISAliq.CST = tPIS_CST;
          oRowPISAliq.vBC = Numeros_Classe.Formatar_Numero_SQL(item.PIS_BC_Valor, 2);
          oRowPISAliq.pPIS = Numeros_Classe.Formatar_Numero_SQL(item.PIS_Aliquota, 2);
          oRowPISAliq.vPIS = Numeros_Classe.Formatar_Numero_SQL(item.PIS_Valor, 2);
          oRowPISAliq.PISRow = oRowPIS;
          objNFe.PISAliq.AddPISAliqRow(oRowPISAliq);
        }
        else if ((tPIS_CST == "04" | tPIS_CST == "06" | tPIS_CST == "07" | tPIS_CST == "08" | tPIS_CST == "09"))
        {
          var oRowPISNT = objNFe.PISNT.NewPISNTRow();
          oRowPISNT.CST = tPIS_CST;
          oRowPISNT.PISRow = oRowPIS;
          objNFe.PISNT.AddPISNTRow(oRowPISNT);
        }
        else
        {
          var oRowPISOutr = objNFe.PISOutr.NewPISOutrRow();
          oRowPISOutr.CST = tPIS_CST;
          oRowPISOutr.vBC = Numeros_Classe.Formatar_Numero_SQL(item.PIS_BC_Valor, 2);
          oRowPISOutr.pPIS = Numeros_Classe.Formatar_Numero_SQL(item.PIS_Aliquota, 2);
          oRowPISOutr.vPIS = Numeros_Classe.Formatar_Numero_SQL(item.PIS_Valor, 2);
          oRowPISOutr.qBCProd = Numeros_Classe.Formatar_Numero_SQL(0m, 2);
          oRowPISOutr.vAliqProd = Numeros_Classe.Formatar_Numero_SQL(0m, 2);
          oRowPISOutr.PISRow = oRowPIS;
          objNFe.PISOutr.AddPISOutrRow(oRowPISOutr);
        }

        #endregion

        #region Cofins
        // COFINS follows the same CST defaulting and the same grouping as PIS, using the COFINS
        // values.
        var oRowCOFINS = objNFe.COFINS.NewCOFINSRow();
        oRowCOFINS.impostoRow = oRowImposto;
        objNFe.COFINS.AddCOFINSRow(oRowCOFINS);

        var tCOFINS_CST = string.Empty;

        if (item.CST_COFINS == null || string.IsNullOrWhiteSpace(item.CST_COFINS.ID))
        {
          if (item.COFINS_Valor > 0.0M)
          {
            tCOFINS_CST = "01";
          }
          else
          {
            tCOFINS_CST = "08";
          }
        }
        else
        {
          tCOFINS_CST = item.CST_COFINS.ID;
        }

        // The code sets match the PIS ones exactly, so for each item the PIS and COFINS groups
        // have the same shape.
        if (tCOFINS_CST == "01" | tCOFINS_CST == "02")
        {
          var objCOFINSAliqRow = objNFe.COFINSAliq.NewCOFINSAliqRow();
          objCOFINSAliqRow.CST = tCOFINS_CST;
          objCOFINSAliqRow.vBC = Numeros_Classe.Formatar_Numero_SQL(item.COFINS_BC_Valor, 2);
          objCOFINSAliqRow.pCOFINS = Numeros_Classe.Formatar_Numero_SQL(item.COFINS_Aliquota, 2);
          objCOFINSAliqRow.vCOFINS = Numeros_Classe.Formatar_Numero_SQL(item.COFINS_Valor, 2);
          objCOFINSAliqRow.COFINSRow = oRowCOFINS;
          objNFe.COFINSAliq.AddCOFINSAliqRow(objCOFINSAliqRow);
        }
        else if (tCOFINS_CST == "04" | tCOFINS_CST == "06" | tCOFINS_CST == "07" | tCOFINS_CST == "08" | tCOFINS_CST == "09")
        {
          var objCOFINSNTRow = objNFe.COFINSNT.NewCOFINSNTRow();
          objCOFINSNTRow.CST = tCOFINS_CST;
          objCOFINSNTRow.COFINSRow = oRowCOFINS;
          objNFe.COFINSNT.AddCOFINSNTRow(objCOFINSNTRow);
        }
        else
        {
          var objCOFINSOutrRow = objNFe.COFINSOutr.NewCOFINSOutrRow();
          objCOFINSOutrRow.CST = tCOFINS_CST;
          objCOFINSOutrRow.vBC = Numeros_Classe.Formatar_Numero_SQL(item.COFINS_BC_Valor, 2);
          objCOFINSOutrRow.pCOFINS = Numeros_Classe.Formatar_Numero_SQL(item.COFINS_Aliquota, 2);
          objCOFINSOutrRow.vCOFINS = Numeros_Classe.Formatar_Numero_SQL(item.COFINS_Valor, 2);
          objCOFINSOutrRow.qBCProd = Numeros_Classe.Formatar_Numero_SQL(0m, 2);
          objCOFINSOutrRow.vAliqProd = Numeros_Classe.Formatar_Numero_SQL(0m, 2);
          objCOFINSOutrRow.COFINSRow = oRowCOFINS;
          objNFe.COFINSOutr.AddCOFINSOutrRow(objCOFINSOutrRow);
        }

        #endregion

        #region DIFAL
        // Os campos de Partilha se aplicam apenas ao Modelo 55 (NF-e)
        if ((objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55"))
        {
          // O XML so aceita os campos de Grupo ICMS-FCP Item ICMS-FCP Destino se o campo indIEDest for igual 9, que é o caso de Pessoa Física
          // Sendo CFOP vindo da UF_Origem <> IE_Destino eindFinal = 1
          if ((oRowIdentificacaoNFe.idDest == "2" && oRowIdentificacaoNFe.indFinal == "1" && (objNFe.dest[0].indIEDest == "9")))
          {
            // Quando emite nota com CFOP interestadual para pessoa física ou não contribuinte de IE o ICMS deve ser calculado pela interna
            if (item.ICMS_DIFAL_vICMSUFRemet > 0)
            {
              // Reached only on model 55 with idDest "2", indFinal "1", recipient indIEDest "9"
              // and a positive origin-state amount on the item. Every DIFAL value comes ready-made
              // from the item and is only formatted here.
              var objICMSUFDest = objNFe.ICMSUFDest.NewICMSUFDestRow();

              objICMSUFDest.vBCUFDest = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_DIFAL_vBCUFDest, 2);
              objICMSUFDest.pFCPUFDest = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_DIFAL_pFCPUFDest, 2);
              objICMSUFDest.pICMSUFDest = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_DIFAL_pICMSUFDest, 2);
              objICMSUFDest.pICMSInter = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_DIFAL_pICMSInter, 2);
              objICMSUFDest.pICMSInterPart = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_DIFAL_pICMSInterPart, 2);
              objICMSUFDest.vFCPUFDest = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_DIFAL_vFCPUFDest, 2);
              objICMSUFDest.vICMSUFDest = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_DIFAL_vICMSUFDest, 2);
              objICMSUFDest.vICMSUFRemet = Numeros_Classe.Formatar_Numero_SQL(item.ICMS_DIFAL_vICMSUFRemet, 2);
              objICMSUFDest.impostoRow = oRowImposto;

              objNFe.ICMSUFDest.AddICMSUFDestRow(objICMSUFDest);
            }
          }
        }
        #endregion

        // The item's additional text is built in this order: code mask, then customer order and
        // position, then trimmed.
        var tInformacao_Adicional_Item = string.Empty;

        //Gera informação adicional do cod do cliente ou fornecedor
        if (aux_Cod_Cliente_Mask != string.Empty)
        {
          // The code mask adds "SEU COD: " and the code, for example "SEU COD: A1 ".
          tInformacao_Adicional_Item = tInformacao_Adicional_Item + "SEU COD: " + aux_Cod_Cliente_Mask + " ";
        }

        //Gera informação adicional do campo do pedido de cliente
        if (tPedido_Compra_Cliente != string.Empty)
        {
          // campo ANFAVEA
          if (clsParametro.Pegar(myConexao, "NFE_PED_CLI_ANFAVEA", objNota_Fiscal.Filial, "").Valor == "1")
          {
            // With NFE_PED_CLI_ANFAVEA on, order "PO9" gives "|PO9|", followed by the position
            // through Preencher_Zeros with width 3 and a closing "|". Otherwise it gives "SEU
            // PEDIDO:PO9 " and, when there is a position, "/ Item: 7".
            tInformacao_Adicional_Item = tInformacao_Adicional_Item + "|" + tPedido_Compra_Cliente + "|";
            if (!string.IsNullOrWhiteSpace(item.Posicao_Pedido_Compra_Cliente))
            {
              tInformacao_Adicional_Item = tInformacao_Adicional_Item + Texto.Preencher_Zeros(item.Posicao_Pedido_Compra_Cliente.ToString(), 3) + "|";
            }
          }
          else
          {
            tInformacao_Adicional_Item = tInformacao_Adicional_Item + "SEU PEDIDO:" + tPedido_Compra_Cliente + " ";
            if (!string.IsNullOrWhiteSpace(item.Posicao_Pedido_Compra_Cliente))
            {
              tInformacao_Adicional_Item = tInformacao_Adicional_Item + "/ Item: " + item.Posicao_Pedido_Compra_Cliente.ToString();
            }
          }
        }

        //Remove o espaço em branco no final da string
        tInformacao_Adicional_Item = tInformacao_Adicional_Item.Trim();

        //Gravação do campo informação adiconal do item na linha xml
        if (!string.IsNullOrWhiteSpace(tInformacao_Adicional_Item))
        {
          // infAdProd is set before the FCI note is appended, so the FCI text reaches only the
          // value stored on the item and not the XML field.
          oDetRow.infAdProd = tInformacao_Adicional_Item;
        }
        else
        {
          oDetRow.infAdProd = string.Empty;
        }

        //Gravar o numero da FCI na informação adicional do item
        if (item.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
        {
          // When the text before this is empty, the leading space is removed by the Trim before it
          // is stored.
          tInformacao_Adicional_Item = $"{tInformacao_Adicional_Item} [Resolucao do Senado Federal 13/12, FCI No. {item.Numero_FCI}]";
        }

        //Adiciona as informações que serão gravadas no banco de dados
        item.Atualizar_Informacao_Adicional_Item(tInformacao_Adicional_Item.Trim());

        // Increasing the counter at the end keeps the proration's last-item test correct for the
        // next item.
        tSequencia++;
      }
      #endregion

      #region Seta Total Nota Fiscal

      // Header totals come from the invoice, not from adding up the item rows. Only vII (from
      // tTotal_II) and the desoneration part of vDesc are built from the items.
      var objTotalRow = objNFe.total.NewtotalRow();
      objTotalRow.infNFeRow = oInfNFeRow;
      objNFe.total.AddtotalRow(objTotalRow);

      var objICMSTotRow = objNFe.ICMSTot.NewICMSTotRow();
      objICMSTotRow.vBC = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor_Base, 2);
      objICMSTotRow.vICMS = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor, 2);
      objICMSTotRow.vICMSDeson = Numeros_Classe.Formatar_Numero_SQL(0m, 2);
      objICMSTotRow.vBCST = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor_Base, 2);
      objICMSTotRow.vST = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor, 2);
      objICMSTotRow.vProd = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Total_Produtos_Servicos, 2);
      objICMSTotRow.vFrete = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
      objICMSTotRow.vSeg = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
      // For example, a header discount of 5.00 and ICMS desoneration of 2.00 across the items
      // gives a vDesc of 7.00, matching the sum of the item vDesc values.
      objICMSTotRow.vDesc = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Total_Desconto + vValorTotalDesoneracao_ICMS + vValorTotalDesoneracao_PIS + vValorTotalDesoneracao_COFINS, 2);
      objICMSTotRow.vII = Numeros_Classe.Formatar_Numero_SQL(tTotal_II, 2);
      objICMSTotRow.vIPI = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.IPI_Valor, 2);
      objICMSTotRow.vPIS = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.PIS_Valor, 2);
      objICMSTotRow.vCOFINS = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.COFINS_Valor, 2);
      objICMSTotRow.vOutro = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
      objICMSTotRow.vNF = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);

      // The transparency total is sent as 0 when it is not positive.
      if (objNota_Fiscal.Total_Tributos_Lei_Transparencia > 0.0M)
      {
        objICMSTotRow.vTotTrib = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Total_Tributos_Lei_Transparencia, 2);
      }
      else
      {
        objICMSTotRow.vTotTrib = Numeros_Classe.Formatar_Numero_SQL(0m, 2);
      }


      // The DIFAL totals are written for every model, even when no item received an ICMSUFDest
      // row.
      objICMSTotRow.vFCPUFDest = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vFCPUFDest, 2);
      objICMSTotRow.vICMSUFDest = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFDest, 2);
      objICMSTotRow.vICMSUFRemet = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFRemet, 2);

      objICMSTotRow.totalRow = objTotalRow;
      objNFe.ICMSTot.AddICMSTotRow(objICMSTotRow);

      // Retenção de tributo somente
      if ((Convert.ToDecimal(rR_Dados["fiou_pis_valor_retido_fonte"]) > 0) |
          (Convert.ToDecimal(rR_Dados["fiou_cofins_valor_retido_fonte"]) > 0) |
          (Convert.ToDecimal(rR_Dados["fiou_csll_valor_retido_fonte"]) > 0) |
          (Convert.ToDecimal(rR_Dados["fiou_irrf_valor_retido_fonte_bc"]) > 0) |
          (Convert.ToDecimal(rR_Dados["fiou_irrf_valor_retido_fonte"]) > 0) |
          (Convert.ToDecimal(rR_Dados["fiou_prev_valor_retido_fonte_bc"]) > 0) | (Convert.ToDecimal(rR_Dados["fiou_prev_valor_retido_fonte"]) > 0))
      {
        // retTrib is added only when at least one of the seven withheld columns is positive; each
        // field then sends its value or 0. A DBNull in any of these columns makes
        // Convert.ToDecimal throw.
        var objretTribRow = objNFe.retTrib.NewretTribRow();
        if (Convert.ToDecimal(rR_Dados["fiou_pis_valor_retido_fonte"]) > 0)
          objretTribRow.vRetPIS = Numeros_Classe.Formatar_Numero_SQL(Convert.ToDecimal(rR_Dados["fiou_pis_valor_retido_fonte"]), 2);
        else
          objretTribRow.vRetPIS = Numeros_Classe.Formatar_Numero_SQL(0, 2);
        if (Convert.ToDecimal(rR_Dados["fiou_cofins_valor_retido_fonte"]) > 0)
          objretTribRow.vRetCOFINS = Numeros_Classe.Formatar_Numero_SQL(Convert.ToDecimal(rR_Dados["fiou_cofins_valor_retido_fonte"]), 2);
        else
          objretTribRow.vRetCOFINS = Numeros_Classe.Formatar_Numero_SQL(0, 2);
        if (Convert.ToDecimal(rR_Dados["fiou_csll_valor_retido_fonte"]) > 0)
          objretTribRow.vRetCSLL = Numeros_Classe.Formatar_Numero_SQL(Convert.ToDecimal(rR_Dados["fiou_csll_valor_retido_fonte"]), 2);
        else
          objretTribRow.vRetCSLL = Numeros_Classe.Formatar_Numero_SQL(0, 2);
        if (Convert.ToDecimal(rR_Dados["fiou_irrf_valor_retido_fonte_bc"]) > 0)
          objretTribRow.vBCIRRF = Numeros_Classe.Formatar_Numero_SQL(Convert.ToDecimal(rR_Dados["fiou_irrf_valor_retido_fonte_bc"]), 2);
        else
          objretTribRow.vBCIRRF = Numeros_Classe.Formatar_Numero_SQL(0, 2);
        if (Convert.ToDecimal(rR_Dados["fiou_irrf_valor_retido_fonte"]) > 0)
          objretTribRow.vIRRF = Numeros_Classe.Formatar_Numero_SQL(Convert.ToDecimal(rR_Dados["fiou_irrf_valor_retido_fonte"]), 2);
        else
          objretTribRow.vIRRF = Numeros_Classe.Formatar_Numero_SQL(0, 2);
        if (Convert.ToDecimal(rR_Dados["fiou_prev_valor_retido_fonte_bc"]) > 0)
          objretTribRow.vBCRetPrev = Numeros_Classe.Formatar_Numero_SQL(Convert.ToDecimal(rR_Dados["fiou_prev_valor_retido_fonte_bc"]), 2);
        else
          objretTribRow.vBCRetPrev = Numeros_Classe.Formatar_Numero_SQL(0, 2);
        if (Convert.ToDecimal(rR_Dados["fiou_prev_valor_retido_fonte"]) > 0)
          objretTribRow.vRetPrev = Numeros_Classe.Formatar_Numero_SQL(Convert.ToDecimal(rR_Dados["fiou_prev_valor_retido_fonte"]), 2);
        else
          objretTribRow.vRetPrev = Numeros_Classe.Formatar_Numero_SQL(0, 2);
        objretTribRow.totalRow = objTotalRow;
        objNFe.retTrib.AddretTribRow(objretTribRow);
      }

      #endregion

      #region Seta informações de Transporte
      // Model 55 maps the freight type to "0", "1", "2" or "9", with any unmapped type also "9".
      // Model 65 is always "9". Any other model leaves modFrete unset.
      var objtranspRow = objNFe.transp.NewtranspRow();

      if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
      {
        if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Emitente)
        {
          objtranspRow.modFrete = "0";
        }
        else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
        {
          objtranspRow.modFrete = "1";
        }
        else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
        {
          objtranspRow.modFrete = "2";
        }
        else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
        {
          objtranspRow.modFrete = "9";
        }
        else
        {
          objtranspRow.modFrete = "9";
        }
      }
      else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
      {
        objtranspRow.modFrete = "9";
      }

      objtranspRow.vagao = string.Empty;
      objtranspRow.balsa = string.Empty;
      objtranspRow.infNFeRow = oInfNFeRow;
      objNFe.transp.AddtranspRow(objtranspRow);

      if ((objNota_Fiscal.Transportadora != null) && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
      {
        // The null test is on Transportadora, but every field in this row is read from Transporte.
        var oRowTransporta = objNFe.transporta.NewtransportaRow();
        // A legal entity sends CNPJ and the digits of its IE. An individual sends only the CPF
        // with an empty IE. Any other person type sends neither document.
        if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
        {
          oRowTransporta.CNPJ = objNota_Fiscal.Transporte.CNPJ;
          oRowTransporta.CPF = string.Empty;
        }
        else if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Fisica)
        {
          oRowTransporta.CNPJ = string.Empty;
          oRowTransporta.CPF = objNota_Fiscal.Transporte.CPF;
        }
        else
        {
          oRowTransporta.CNPJ = string.Empty;
          oRowTransporta.CPF = string.Empty;
        }
        oRowTransporta.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Razao_Social);
        if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
        {
          oRowTransporta.IE = Texto.Pegar_Numeros(objNota_Fiscal.Transporte.IE);
        }
        else
        {
          oRowTransporta.IE = string.Empty;
        }

        // The full address is cleaned, kept to 60 characters by Pegar_Esquerda, then trimmed.
        if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Endereco_Completo))
        {
          oRowTransporta.xEnder = clsFuncoes_Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Endereco_Completo), 60).Trim();
        }
        else
        {
          oRowTransporta.xEnder = string.Empty;
        }

        // The city name is only sent when the city exists and its name has text.
        if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.Nome))
        {
          oRowTransporta.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.Nome.Trim());
        }
        else
        {
          oRowTransporta.xMun = string.Empty;
        }

        // A null UF is treated like a blank sigla.
        if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.UF?.Sigla))
        {
          // The UF is only set when it has a non-blank sigla; with no city or a blank sigla it is
          // sent empty.
          if ((objNota_Fiscal.Transporte.Endereco.Cidade.UF != null))
          {
            oRowTransporta.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.UF.Sigla);
          }
        }
        else
        {
          oRowTransporta.UF = string.Empty;
        }

        oRowTransporta.transpRow = objtranspRow;
        objNFe.transporta.AddtransportaRow(oRowTransporta);
      }


      // The vehicle row is only added when the plate has text left after removing hyphens and
      // spaces. Pegar_Direita with 7 then keeps the tail, uppercased, so "abc-1d23" becomes
      // "ABC1D23". Veiculo_UF must then not be null.
      var oRowVeicTransp = objNFe.veicTransp.NewveicTranspRow();
      if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_Placa))
      {
        if (clsFuncoes_Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7) != string.Empty)
        {
          oRowVeicTransp.placa = clsFuncoes_Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7).ToUpper();
          if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_UF.Sigla))
          {
            oRowVeicTransp.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Veiculo_UF.Sigla);
          }
          else
          {
            oRowVeicTransp.UF = string.Empty;
          }
          oRowVeicTransp.RNTC = string.Empty;
          oRowVeicTransp.transpRow = objtranspRow;
          objNFe.veicTransp.AddveicTranspRow(oRowVeicTransp);
        }
      }


      // The volume row is only added when at least one of quantity, species, brand, numbers or
      // weights is filled. The default values written for the empty fields are otherwise dropped
      // along with the row.
      var oRowVol = objNFe.vol.NewvolRow();
      var tGravarTag = false;

      if (Convert.ToDecimal(objNota_Fiscal.Transporte.Quantidade) > 0)
      {
        // A positive quantity is written as a whole number. Weights use 3 decimals when positive
        // and 0 otherwise.
        oRowVol.qVol = Numeros_Classe.Formatar_Numero_SQL(Convert.ToInt64(objNota_Fiscal.Transporte.Quantidade), 0);
        tGravarTag = true;
      }
      else
      {
        oRowVol.qVol = Numeros_Classe.Formatar_Numero_SQL(0, 2);
      }

      if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Especie))
      {
        oRowVol.esp = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Especie);
        tGravarTag = true;
      }
      else
      {
        oRowVol.esp = string.Empty;
      }

      if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Marca))
      {
        oRowVol.marca = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Marca);
        tGravarTag = true;
      }
      else
      {
        oRowVol.marca = string.Empty;
      }

      if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Numeros))
      {
        oRowVol.nVol = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Numeros);
        tGravarTag = true;
      }
      else
      {
        oRowVol.nVol = string.Empty;
      }

      if (objNota_Fiscal.Transporte.Peso_Liquido > 0.0M)
      {
        oRowVol.pesoL = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Liquido, 3);
        tGravarTag = true;
      }
      else
      {
        oRowVol.pesoL = Numeros_Classe.Formatar_Numero_SQL(0, 2);
      }

      if (objNota_Fiscal.Transporte.Peso_Bruto > 0.0M)
      {
        oRowVol.pesoB = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Bruto, 3);
        tGravarTag = true;
      }
      else
      {
        oRowVol.pesoB = Numeros_Classe.Formatar_Numero_SQL(0, 2);
      }

      if (tGravarTag)
      {
        oRowVol.transpRow = objtranspRow;
        objNFe.vol.AddvolRow(oRowVol);
      }


      #endregion

      #region Seta informacoes de cobranca

      //Versão 2.00
      //Verifica se existe alguma informação financeira e se o modelo é diferente de 65, pois o Modelo 65 entra somente o tPag do grupo pag
      if (objNota_Fiscal.Titulos_Receber.Count > 0 && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
      {
        // The cobr row is added whenever titles exist, even if every title is later skipped as a
        // renegotiation result.
        var oRowCobr = objNFe.cobr.NewcobrRow();
        oRowCobr.infNFeRow = oInfNFeRow;
        objNFe.cobr.AddcobrRow(oRowCobr);

        foreach (var I in objNota_Fiscal.Titulos_Receber)
        {
          // Only titles that do not come from a renegotiation add a dup row, using the document
          // number, the original due date and the issue value.
          if (I.Titulo_Receber_Origem_Renegociacao == null)
          {
            var objOrgRenegLIn = objNFe.dup.NewdupRow();
            objOrgRenegLIn.nDup = Pegar_Texto_Acertado(I.Documento);
            objOrgRenegLIn.dVenc = I.Vencimento_Original.ToString("yyyy-MM-dd");
            objOrgRenegLIn.vDup = Numeros_Classe.Formatar_Numero_SQL(I.Valor_Emissao, 2);
            objOrgRenegLIn.cobrRow = oRowCobr;
            objNFe.dup.AdddupRow(objOrgRenegLIn);
          }
        }
      }

      #endregion

      #region Seta forma de pagamento

      //Versão 2.00.0
      //Verifica se existe alguma informação financeira e o modelo for igual 65 (NFC-e), pois somente a NFC-e entra no grupo pag
      if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
      {
        // Model 65 without any titles gets no pag row at all. With titles, each title that was not
        // renegotiated into others adds a row, and a title with no payment type sends "99".
        if (objNota_Fiscal.Titulos_Receber.Count > 0)
        {
          foreach (var I in objNota_Fiscal.Titulos_Receber)
          {
            if (I.Titulos_Receber_Destino_Renegociacao.Count == 0)
            {
              var oPagRow = objNFe.pag.NewpagRow();
              if (I.Tipo_Pagamento != null)
                oPagRow.tPag = Texto.Preencher_Zeros(((int) I.Tipo_Pagamento.NFe_tPag).ToString(), 2);
              else
              {
                oPagRow.tPag = "99";
              }
              oPagRow.vPag = Numeros_Classe.Formatar_Numero_SQL(I.Valor_Emissao, 2);
              oPagRow.infNFeRow = oInfNFeRow;
              objNFe.pag.AddpagRow(oPagRow);
            }
          }

          // When every title was renegotiated, a single "99" row for the whole note value keeps
          // the group from being empty.
          if (objNFe.pag.Count == 0)
          {
            var oPagRow = objNFe.pag.NewpagRow();
            oPagRow.tPag = "99";
            oPagRow.vPag = Numeros_Classe.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);
            oPagRow.infNFeRow = oInfNFeRow;
            objNFe.pag.AddpagRow(oPagRow);
          }
        }
      }
      #endregion

      #region Seta Informacões Adicionais

      // The free-text field joins the observations, then the optional order tags, then the
      // transparency-law note and then the DIFAL note, separated by spaces.
      var oRowInfAd = objNFe.infAdic.NewinfAdicRow();
      var tMsgAux = string.Empty;

      if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes))
      {
        tMsgAux = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes);
      }

      // Nosso PEDIDO no Corpo da NF-e
      if (clsParametro.Pegar(myConexao, "NFE_NOSSO_PEDIDO_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
      {
        // With NFE_NOSSO_PEDIDO_CORPO on, our order is added as "[NOSSO PEDIDO:123]", with a space
        // before it only when text already exists.
        if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Nosso_Pedido))
        {
          if (tMsgAux != string.Empty)
          {
            tMsgAux = $"{tMsgAux} [NOSSO PEDIDO:{objNota_Fiscal.Nosso_Pedido}]";
          }
          else
          {
            tMsgAux = $"[NOSSO PEDIDO:{objNota_Fiscal.Nosso_Pedido}]";
          }
        }
      }

      // Pedido do cliente no Corpo da NF-e
      if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
      {
        // With NFE_PEDIDO_CLIENTE_CORPO on, the customer order is added as "[SEU PEDIDO:...]"
        // using the same spacing rule.
        if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
        {
          if (tMsgAux != string.Empty)
          {
            tMsgAux = $"{tMsgAux} [SEU PEDIDO:{objNota_Fiscal.Pedido_Cliente}]";
          }
          else
          {
            tMsgAux = $"[SEU PEDIDO:{objNota_Fiscal.Pedido_Cliente}]";
          }
        }
      }

      //Atribui o valor da informação adicional da Lei da Transparência Fiscal
      if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_Lei_Transparencia))
      {
        // The transparency and DIFAL notes are always joined with a space, even when the text
        // before them is empty.
        tMsgAux = $"{tMsgAux} {objNota_Fiscal.Observacoes_Lei_Transparencia}";
      }

      //Atribui o valor da informação adicional do DIFAL
      if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_DIFAL))
      {
        tMsgAux = $"{tMsgAux} {objNota_Fiscal.Observacoes_DIFAL}";
      }

      if (!string.IsNullOrWhiteSpace(tMsgAux))
      {
        // The joined text is cleaned once more as a whole before being stored in infCpl.
        oRowInfAd.infCpl = Pegar_Texto_Acertado(tMsgAux);
      }
      else
      {
        oRowInfAd.infCpl = string.Empty;
      }

      // infAdFisco is always sent empty.
      oRowInfAd.infAdFisco = string.Empty;
      oRowInfAd.infNFeRow = oInfNFeRow;

      objNFe.infAdic.AddinfAdicRow(oRowInfAd);

      #endregion

      #region Exportação
      // The export group needs both a non-null boarding UF and a non-blank sigla. xLocDespacho is
      // always empty.
      if (objNota_Fiscal.Exportacao_Embarque_UF != null)
      {
        if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Exportacao_Embarque_UF.Sigla))
        {
          var oExpRow = objNFe.exporta.NewexportaRow();
          oExpRow.UFSaidaPais = objNota_Fiscal.Exportacao_Embarque_UF.Sigla;
          oExpRow.xLocExporta = objNota_Fiscal.Exportacao_Local_Embarque;
          oExpRow.xLocDespacho = string.Empty;
          oExpRow.infNFeRow = oInfNFeRow;
          objNFe.exporta.AddexportaRow(oExpRow);
        }
      }
      #endregion

      #region Seta dados de compra
      // The purchase group is only added when there is a customer order. Its xPed is trimmed, kept
      // to 60 characters by Pegar_Esquerda, and trimmed again.
      if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
      {
        var objCompraRow = objNFe.compra.NewcompraRow();
        objCompraRow.xNEmp = string.Empty;
        objCompraRow.xPed = clsFuncoes_Texto.Pegar_Esquerda(objNota_Fiscal.Pedido_Cliente.Trim(), 60).Trim();
        objCompraRow.xCont = string.Empty;
        objCompraRow.infNFeRow = oInfNFeRow;
        objNFe.compra.AddcompraRow(objCompraRow);
      }
      #endregion

      // The dataset output is only assigned here, after every group is complete.
      dsNFe_310_pl_008h2 = objNFe;
      return true;
    }

    #endregion
  }
}
