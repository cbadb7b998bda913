/*
 * Builds Block E of an EFD ICMS/IPI file for one branch and period and appends it to objSped. The
 * caller's ICMS totals become the E100/E110 balance, with E111 adjustments and E113 item lines
 * read from SPED_Registro tables. Per-state substitution sums become E200/E210, with E220/E240
 * adjustments. IPI sums by CST and CFOP become E500/E510, closed by an E520 balance. For each
 * invoice item behind an adjustment line, participants, items and units are added to
 * objSped.Registro_0000.Registro_0001 after an existence check, so repeated references add one
 * record each. Only the two E200 queries go through the @site-parameterized helper.
 */
using System;
using System.Text;
using EVRANO;
using EVRANO.Funcoes;
using EVRANO.SPED;
using System.Data;
using static EVRANO.SPED.ICMS_IPI;

namespace BriveVan.Objetos.SPED
{
  public partial class ICMS_IPI
  {
    /// <summary>
    /// Runs a query whose @site is the given branch's key.
    /// </summary>
    private static System.Data.DataSet Carregar_DataSet_Filial(ConexaoSqlClient objConexao, string sSql, clsFilial objFilial)
    {
        // The SQL text is not run directly: it goes to sp_executesql as @stmt, and @params
        // declares @site. Any @site in sSql therefore binds to the branch ID as a real parameter,
        // while the rest of the statement stays literal text. A statement that uses no @site still
        // runs, because unused declared parameters are allowed.
        EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_executesql");
        objSP.Adicionar_Parametro("@stmt", System.Data.SqlDbType.NVarChar, sSql);
        // This declaration is the only parameter sp_executesql knows about. Adding another @name
        // to a statement passed through this helper would need a matching declaration here and a
        // matching Adicionar_Parametro call.
        objSP.Adicionar_Parametro("@params", System.Data.SqlDbType.NVarChar, "@site VARCHAR(MAX)");
        objSP.Adicionar_Parametro("@site", System.Data.SqlDbType.VarChar, objFilial.ID);
        objConexao.Carregar_Stored_Procedure(objSP);
        // Retorno_DataSet is read only after Carregar_Stored_Procedure has run the procedure on
        // objConexao. Callers index Tables[0], so the statement must return at least one result
        // set.
        return objSP.Retorno_DataSet;
    }

    /// <summary>
    /// Runs the whole Block E build in a fixed order: E100, then one E200 per state, then E500,
    /// each appended to objSped.Registro_0000.Registro_E001 when complete. The four ref totals are
    /// only read here. The ICMS pair drives E110 and the IPI pair drives E520. bGerarEntradas and
    /// bGerarSaidas decide which sources feed the E510 lines, and bUsar_CNPJ_Cod_Participante
    /// decides how participant codes are formed.
    /// </summary>
    private static void MontaSped_Bloco_E(ConexaoSqlClient objConexao,
      EFD_ICMS_IPI objSped, clsFilial objFilialEspecifica,
      DateTime dData_Inicio, DateTime dData_Final, bool bGerarEntradas,
      bool bGerarSaidas, ref double dDebitos_ICMS, ref double dCreditos_ICMS,
      ref double dDebitos_IPI, ref double dCreditos_IPI, 
      bool bUsar_CNPJ_Cod_Participante)
    {
      // A single builder variable is replaced with a fresh StringBuilder before each query, so no
      // SQL text carries over from one query to the next.
      StringBuilder objSql = new StringBuilder();
      DataSet objDataSet;
      DataSet objDataSetAjustes;
      DataSet objDataSetItens;
      // Only one E100 is built per call. It covers the whole requested period, and its E110 child
      // is written directly without a null check.
      Registro_E100 objRegistroE100 = new Registro_E100();

      // Progress is reported before any query runs, with both counters at zero.
      OnMudanca_StatusEvent("Gerando Bloco E", 0, 0);

      // Faz os registros E100, o total dele é a diferença, caso ocorra saldo devedor.
      objRegistroE100.DT_INI = dData_Inicio;
      objRegistroE100.DT_FIN = dData_Final;

      double dAjusteSUP = 0;
      double dAjusteAnterior = 0;
      double dEstornoCredito = 0;
      double dEstornoDebito = 0;
      double dOutrosCreditos = 0;
      double dDebitosEspeciais = 0;
      double dDeducoes = 0;
      double dBeneficioFiscal = 0;
      double dICMSRecolher = 0;

      // Débitos
      objRegistroE100.Registro_E110.VL_TOT_DEBITOS = dDebitos_ICMS;
      // The debit-side adjustment and reversal fields of E110 are set to zero here, and this
      // method does not change them later.
      objRegistroE100.Registro_E110.VL_AJ_DEBITOS = 0;
      objRegistroE100.Registro_E110.VL_TOT_AJ_DEBITOS = 0;
      objRegistroE100.Registro_E110.VL_ESTORNOS_CRED = 0;

      // Créditos
      objRegistroE100.Registro_E110.VL_TOT_CREDITOS = dCreditos_ICMS;
      // The credit-side adjustment and reversal fields of E110 are also set to zero here, as the
      // debit-side ones are above.
      objRegistroE100.Registro_E110.VL_AJ_CREDITOS = 0;
      objRegistroE100.Registro_E110.VL_TOT_AJ_CREDITOS = 0;
      objRegistroE100.Registro_E110.VL_ESTORNOS_DEB = 0;
      // The previous credit balance is zero, so no balance from an earlier period enters this
      // result.
      objRegistroE100.Registro_E110.VL_SLD_CREDOR_ANT = 0;

      // Worked example with debits 1500 and credits 1200: the result is 1500 + 0 + 0 + 0 - (1200 +
      // 0 + 0 + 0) - 0 = 300. With debits 1000 and credits 1200, the result is -200.
      dICMSRecolher = dDebitos_ICMS + dAjusteSUP + dAjusteAnterior+ dEstornoCredito -
        (dCreditos_ICMS + dEstornoDebito + dOutrosCreditos + dDebitosEspeciais)
        - dDeducoes;

      // A result of exactly zero takes this branch, so VL_SLD_APURADO, VL_SLD_CREDOR_TRANSPORTAR
      // and VL_ICMS_RECOLHER all come out as 0.
      if (dICMSRecolher >= 0)
      {
        objRegistroE100.Registro_E110.VL_SLD_APURADO = dICMSRecolher;
        objRegistroE100.Registro_E110.VL_SLD_CREDOR_TRANSPORTAR = 0;
        // dBeneficioFiscal is zero, so the amount to pay equals the computed balance. In the
        // example with a result of 300, both fields are 300.
        objRegistroE100.Registro_E110.VL_ICMS_RECOLHER = dICMSRecolher - 
          dBeneficioFiscal;
      }
      else
      {
        objRegistroE100.Registro_E110.VL_SLD_APURADO = 0;
        // A negative result becomes a credit to carry forward, with its sign flipped. In the
        // example with a result of -200, VL_SLD_CREDOR_TRANSPORTAR is 200, and the computed
        // balance and the amount to pay are both 0.
        objRegistroE100.Registro_E110.VL_SLD_CREDOR_TRANSPORTAR = dICMSRecolher * -1;
        objRegistroE100.Registro_E110.VL_ICMS_RECOLHER = 0;
      }

      objRegistroE100.Registro_E110.VL_TOT_DED = dBeneficioFiscal;
      objRegistroE100.Registro_E110.DEB_ESP = 0;

      objSql = new StringBuilder(); // Busca os ajustes
      objSql.Append("SELECT * ");
      objSql.Append("FROM SPED_Registro_E111 ");
      // The start date is formatted with a 00:00:00 time and the end date with 23:59:59, so
      // BETWEEN covers both whole days. Any time-of-day in the DateTime arguments is dropped. The
      // same pattern is used by every period filter below.
      objSql.AppendFormat("WHERE se111_data_referencia BETWEEN '{0}' AND '{1}'",
        dData_Inicio.ToString("yyyy-MM-dd 00:00:00"),
        dData_Final.ToString("yyyy-MM-dd 23:59:59"));
      // This query selects every E111 row whose reference date falls in the period. It does not
      // filter by branch.
      objDataSetAjustes = objConexao.Carregar_DataSet(objSql.ToString());

      // Each stored adjustment row becomes one E111, and its linked rows become that E111's E113
      // children. An empty result leaves E110 without any E111.
      foreach(DataRow objRowAjuste in objDataSetAjustes.Tables[0].Rows)
      {
        Registro_E111 objRegAjusteE111 = new Registro_E111();
        objRegAjusteE111.COD_AJ_APUR = objRowAjuste["se111_saaic_id"].ToString();
        objRegAjusteE111.DESCR_COMPL_AJ = objRowAjuste["se111_descricao_complementar"].ToString();
        objRegAjusteE111.VL_AJ_APUR = Convert.ToDouble(objRowAjuste["se111_valor"]);

        objSql = new StringBuilder();
        objSql.Append("SELECT * ");
        objSql.Append("FROM SPED_Registro_E113 ");
        // The parent ID is written into the SQL unquoted, so se111_id must be numeric text for
        // this WHERE clause to parse.
        objSql.AppendFormat("WHERE se113_se111_id = {0}", objRowAjuste["se111_id"].ToString());
        objDataSetItens = objConexao.Carregar_DataSet(objSql.ToString());

        foreach (DataRow objRowItem in objDataSetItens.Tables[0].Rows)
        {
          Registro_E113 objRegistroE113 = new Registro_E113();
          // An empty se113_fiot_fkey means the line points to a third-party invoice item through
          // se113_fiit_fkey. DBNull.ToString() returns an empty string, so a NULL key also selects
          // the third-party path.
          if (objRowItem["se113_fiot_fkey"].ToString() != string.Empty)
          {
            // The item is looked up by Pkey when Carregar is called. Every E113 field below is
            // filled only when Carregar returns true.
            clsNota_Fiscal_Propria_Item objItem = new clsNota_Fiscal_Propria_Item(null, objConexao);
            objItem.Pkey = objRowItem["se113_fiot_fkey"].ToString();
            if (objItem.Carregar())
            {
              // Participant code rules: without the flag, the code is "F" plus the supplier code
              // or "C" plus the client code, so supplier 42 gives "F42" and client 7 gives "C7".
              // With the flag, the code is the CNPJ for a legal entity, otherwise the CPF, passed
              // through Texto.Pegar_Numeros.
              string sCodPart = null;
              // This unbraced if/else pairs exactly as it is indented. The first else belongs to
              // the flag test, and the second belongs to Eh_Fornecedor. Adding a statement without
              // braces would change that pairing. Any recipient that is not a supplier is treated
              // as a client.
              if (objItem.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                if (!bUsar_CNPJ_Cod_Participante)
                  sCodPart = "F" + objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Codigo;
                else
                {
                  // Only Pessoa_Juridica selects the CNPJ. Every other Tipo_Pessoa value falls
                  // through to the CPF.
                  if (objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Tipo_Pessoa == 
                    clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                    sCodPart = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ);
                  else sCodPart = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF);
                }
              else
              {
                if (!bUsar_CNPJ_Cod_Participante)
                  sCodPart = "C" + objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Codigo;
                else
                {
                  if (objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Tipo_Pessoa == 
                    clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                    sCodPart = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ);
                  else sCodPart = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Propria.Destinatario.Cliente.CPF);
                }
              }

              objRegistroE113.COD_ITEM = objItem.Codigo;
              // For own-issued invoices, the model comes from the invoice's Serie_Fiscal. The
              // third-party path reads it from the invoice itself instead.
              objRegistroE113.COD_MOD = objItem.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
              objRegistroE113.COD_PART = sCodPart;
              objRegistroE113.DT_DOC = objItem.Nota_Fiscal_Propria.Data_Emissao;
              // Convert.ToInt32 throws when Numero is not numeric text within Int32 range. Any
              // such invoice stops the whole block.
              objRegistroE113.NUM_DOC = Convert.ToInt32(objItem.Nota_Fiscal_Propria.Numero);
              objRegistroE113.SER = objItem.Nota_Fiscal_Propria.Serie_Fiscal.Serie;
              objRegistroE113.SUB = string.Empty;
              // The amount for this line comes from the adjustment-item row, not from the invoice
              // item.
              objRegistroE113.VL_AJ_ITEM = Convert.ToDouble(objRowItem["se113_valor"]);

              // A missing access-key object and a blank key string both produce an empty CHV_DOCe,
              // so the field is never left null on this path.
              if (objItem.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso!=null &&
                !string.IsNullOrWhiteSpace(objItem.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.
                Chave_Acesso.Chave_Acesso)) 
                objRegistroE113.CHV_DOCe = objItem.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
              else objRegistroE113.CHV_DOCe = string.Empty;

              // The check is keyed on sCodPart across the whole objSped. A participant seen in an
              // earlier adjustment, state or block is therefore not added again. With the CNPJ
              // flag on, a client and a supplier sharing a CNPJ end up as one record.
              if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCodPart))
              { // Inclui a pessoa
                Registro_0150 objPessoa = new Registro_0150();

                // The name and address come from whichever role Eh_Cliente or Eh_Fornecedor
                // reports, testing the client role first.
                if (objItem.Nota_Fiscal_Propria.Destinatario.Eh_Cliente)
                {
                  objPessoa.COD_PART = sCodPart;
                  objPessoa.NOME = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Razao_Social;
                  // A null Cidade or a null Pais both leave COD_PAIS empty. Endereco_Comercial
                  // itself is dereferenced without a check, so it must be non-null.
                  if (objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                  {
                    if (objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais != null)
                    {
                      objPessoa.COD_PAIS = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                    }
                    else
                    {
                      objPessoa.COD_PAIS = string.Empty;
                    }
                  }
                  else
                  {
                    objPessoa.COD_PAIS = string.Empty;
                  }
                  // CNPJ and CPF are copied as stored, not passed through Texto.Pegar_Numeros as
                  // they are for COD_PART.
                  objPessoa.CNPJ = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ;
                  objPessoa.CPF = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.CPF;
                  objPessoa.IE = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.IE;
                  // COD_MUN needs only Cidade. A city without a country still gets its IBGE code
                  // here.
                  if (objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                  {
                    objPessoa.COD_MUN = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                  }
                  else
                  {
                    objPessoa.COD_MUN = string.Empty;
                  }
                  objPessoa.SUFRAMA = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.SUFRAMA;
                  objPessoa.END_ = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Logradouro;
                  objPessoa.NUM = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Numero;
                  objPessoa.COMPL = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Complemento;
                  objPessoa.BAIRRO = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Bairro;
                }
                else if (objItem.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                {
                  // The supplier branch fills the same fields from the same kinds of properties as
                  // the client branch above.
                  objPessoa.COD_PART = sCodPart;
                  objPessoa.NOME = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.
                    Razao_Social;
                  if (objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.
                    Cidade != null)
                  {
                    if (objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.
                      Cidade.Pais != null)
                    {
                      objPessoa.COD_PAIS = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.
                        Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                    }
                    else
                    {
                      objPessoa.COD_PAIS = string.Empty;
                    }
                  }
                  else
                  {
                    objPessoa.COD_PAIS = string.Empty;
                  }
                  objPessoa.CNPJ = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ;
                  objPessoa.CPF = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF;
                  objPessoa.IE = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.IE;
                  if (objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.
                    Cidade != null)
                  {
                    objPessoa.COD_MUN = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.
                      Endereco_Comercial.Cidade.Codigo_IBGE;
                  }
                  else
                  {
                    objPessoa.COD_MUN = string.Empty;
                  }
                  objPessoa.SUFRAMA = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.
                    SUFRAMA;
                  objPessoa.END_ = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.
                    Endereco_Comercial.Logradouro;
                  objPessoa.NUM = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.
                    Endereco_Comercial.Numero;
                  objPessoa.COMPL = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.
                    Endereco_Comercial.Complemento;
                  objPessoa.BAIRRO = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.
                    Endereco_Comercial.Bairro;
                }
                // The participant is added before the item, so it is in place for any later lookup
                // in this run.
                objSped.Registro_0000.Registro_0001.Registros_0150.Add(objPessoa);
              }

              // Item records are deduplicated by item code. The first invoice item carrying a code
              // supplies the description and product data for that code.
              if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(
                objItem.Codigo))
              {
                Registro_0200 objRegistro0200 = new Registro_0200();

                objRegistro0200.COD_ITEM = objItem.Codigo;
                objRegistro0200.DESCR_ITEM = objItem.Descricao;
                objRegistro0200.COD_BARRA = objItem.Produto.Codigo_GTIN;
                objRegistro0200.COD_ANT_ITEM = string.Empty;
                // Produto and its Unidade_Medida and SPED_Tipo_Item are dereferenced without
                // checks, so a loaded item must carry all three.
                objRegistro0200.UNID_INV = objItem.Produto.Unidade_Medida.ID;
                objRegistro0200.TIPO_ITEM = objItem.Produto.SPED_Tipo_Item.Tipo;
                objRegistro0200.COD_NCM = objItem.Produto.NCM;
                objRegistro0200.EX_IPI = string.Empty;
                // COD_GEN is the result of Texto.Pegar_Esquerda applied to the NCM with a length
                // of 2.
                objRegistro0200.COD_GEN = Texto.Pegar_Esquerda(objItem.Produto.NCM, 2);
                objRegistro0200.COD_LST = string.Empty;
                objRegistro0200.ALIQ_ICMS = objItem.Produto.ICMS_Aliquota;
                objRegistro0200.CEST = objItem.Produto.Codigo_CEST;

                objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro0200);

                // A unit is registered only when a new item record is created in this run and the
                // unit ID is not yet listed. A unit shared by many items is therefore added once.
                if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objItem.Produto.Unidade_Medida.ID))
                {
                  objSped.Registro_0000.Registro_0001.Registros_0190.Add(new Registro_0190(objItem.Produto.Unidade_Medida.ID,
                    objItem.Produto.Unidade_Medida.Nome));
                }
              }
            }
            objItem = null;
          }
          else
          {
            // The third-party path reads the issuer (Emitente) where the own-issued path reads the
            // recipient. Otherwise it mirrors that path.
            clsNota_Fiscal_Terceiros_Item objItem = new clsNota_Fiscal_Terceiros_Item(null, objConexao);
            objItem.Pkey = objRowItem["se113_fiit_fkey"].ToString();
            if (objItem.Carregar())
            {
              string sCodPart = null;
              // The same unbraced pairing and the same code rules apply here, so a supplier issuer
              // with code 42 gives "F42" when the flag is off.
              if (objItem.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                if (!bUsar_CNPJ_Cod_Participante)
                  sCodPart = "F" + objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Codigo;
                else
                {
                  if (objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Tipo_Pessoa == 
                    clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                    sCodPart = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Terceiros.Emitente.
                      Fornecedor.CNPJ);
                  else sCodPart = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Terceiros.
                    Emitente.Fornecedor.CPF);
                }
              else
              {
                if (!bUsar_CNPJ_Cod_Participante)
                  sCodPart = "C" + objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Codigo;
                else
                {
                  if (objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Tipo_Pessoa == 
                    clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                    sCodPart = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Terceiros.Emitente.
                      Cliente.CNPJ);
                  else sCodPart = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Terceiros.
                    Emitente.Cliente.CPF);
                }
              }

              objRegistroE113.COD_ITEM = objItem.Codigo;
              // The model and series are read straight from the third-party invoice rather than
              // through a Serie_Fiscal object.
              objRegistroE113.COD_MOD = objItem.Nota_Fiscal_Terceiros.Modelo.ID;
              objRegistroE113.COD_PART = sCodPart;
              objRegistroE113.DT_DOC = objItem.Nota_Fiscal_Terceiros.Data_Emissao;
              // As on the own-issued path, a non-numeric Numero makes Convert.ToInt32 throw.
              objRegistroE113.NUM_DOC = Convert.ToInt32(objItem.Nota_Fiscal_Terceiros.Numero);
              objRegistroE113.SER = objItem.Nota_Fiscal_Terceiros.Serie;
              objRegistroE113.SUB = string.Empty;
              objRegistroE113.VL_AJ_ITEM = Convert.ToDouble(objRowItem["se113_valor"]);

              // The access key sits directly on the third-party invoice. A null key object or a
              // blank key string gives an empty CHV_DOCe.
              if (objItem.Nota_Fiscal_Terceiros.Chave_Acesso != null && !string.IsNullOrWhiteSpace(objItem.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso)) 
                objRegistroE113.CHV_DOCe = objItem.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
              else objRegistroE113.CHV_DOCe = string.Empty;

              // The participant check uses the same key as the own-issued path, so the same issuer
              // seen through either path is added once.
              if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCodPart))
              { // Inclui a pessoa
                Registro_0150 objPessoa = new Registro_0150();

                if (objItem.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                {
                  objPessoa.COD_PART = sCodPart;
                  objPessoa.NOME = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Razao_Social;
                  // The same null handling applies as on the own-issued path. A null city or
                  // country gives empty codes, and Endereco_Comercial must be non-null.
                  if (objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                  {
                    if (objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais != null)
                    {
                      objPessoa.COD_PAIS = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                    }
                    else
                    {
                      objPessoa.COD_PAIS = string.Empty;
                    }
                  }
                  else
                  {
                    objPessoa.COD_PAIS = string.Empty;
                  }
                  objPessoa.CNPJ = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ;
                  objPessoa.CPF = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF;
                  objPessoa.IE = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.IE;
                  if (objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                  {
                    objPessoa.COD_MUN = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                  }
                  else
                  {
                    objPessoa.COD_MUN = string.Empty;
                  }
                  objPessoa.SUFRAMA = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.SUFRAMA;
                  objPessoa.END_ = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Logradouro;
                  objPessoa.NUM = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Numero;
                  objPessoa.COMPL = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Complemento;
                  objPessoa.BAIRRO = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Bairro;
                }
                else if (objItem.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                {
                  objPessoa.COD_PART = sCodPart;
                  objPessoa.NOME = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.
                    Razao_Social;
                  // The supplier branch for third-party issuers fills the same fields as the
                  // client branch above.
                  if (objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.
                    Cidade != null)
                  {
                    if (objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.
                      Endereco_Comercial.Cidade.Pais != null)
                    {
                      objPessoa.COD_PAIS = objItem.Nota_Fiscal_Terceiros.Emitente.
                        Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                    }
                    else
                    {
                      objPessoa.COD_PAIS = string.Empty;
                    }
                  }
                  else
                  {
                    objPessoa.COD_PAIS = string.Empty;
                  }
                  objPessoa.CNPJ = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ;
                  objPessoa.CPF = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF;
                  objPessoa.IE = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.IE;
                  if (objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.
                    Endereco_Comercial.Cidade != null)
                  {
                    objPessoa.COD_MUN = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.
                      Endereco_Comercial.Cidade.Codigo_IBGE;
                  }
                  else
                  {
                    objPessoa.COD_MUN = string.Empty;
                  }
                  objPessoa.SUFRAMA = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.
                    SUFRAMA;
                  objPessoa.END_ = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.
                    Endereco_Comercial.Logradouro;
                  objPessoa.NUM = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.
                    Endereco_Comercial.Numero;
                  objPessoa.COMPL = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.
                    Endereco_Comercial.Complemento;
                  objPessoa.BAIRRO = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.
                    Endereco_Comercial.Bairro;
                }
                // The participant record is appended at this point, even when neither role flag
                // matched and its fields were left unfilled.
                objSped.Registro_0000.Registro_0001.Registros_0150.Add(objPessoa);
              }

              // Item records are deduplicated by code across both invoice sources, so an item
              // first met on an own-issued invoice is not added again here.
              if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(
                objItem.Codigo))
              {
                Registro_0200 objRegistro0200 = new Registro_0200();

                objRegistro0200.COD_ITEM = objItem.Codigo;
                objRegistro0200.DESCR_ITEM = objItem.Descricao;
                objRegistro0200.COD_BARRA = objItem.Produto.Codigo_GTIN;
                objRegistro0200.COD_ANT_ITEM = string.Empty;
                objRegistro0200.UNID_INV = objItem.Produto.Unidade_Medida.ID;
                objRegistro0200.TIPO_ITEM = objItem.Produto.SPED_Tipo_Item.Tipo;
                objRegistro0200.COD_NCM = objItem.Produto.NCM;
                objRegistro0200.EX_IPI = string.Empty;
                objRegistro0200.COD_GEN = Texto.Pegar_Esquerda(objItem.Produto.NCM, 2);
                objRegistro0200.COD_LST = string.Empty;
                objRegistro0200.ALIQ_ICMS = objItem.Produto.ICMS_Aliquota;
                objRegistro0200.CEST = objItem.Produto.Codigo_CEST;

                objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro0200);

                // The unit registration follows the same rule as on the own-issued path.
                if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objItem.Produto.Unidade_Medida.ID))
                {
                  objSped.Registro_0000.Registro_0001.Registros_0190.Add(new Registro_0190(objItem.Produto.Unidade_Medida.ID,
                    objItem.Produto.Unidade_Medida.Nome));
                }
              }
            }
            objItem = null;
          }

          // Every child row produces one E113 appended here, after whichever path prepared it.
          objRegAjusteE111.Registros_E113.Add(objRegistroE113);
        }
        // The E111 is attached only after all its E113 lines exist, so it is complete when it
        // joins E110.
        objRegistroE100.Registro_E110.Registros_E111.Add(objRegAjusteE111);
      }
      
      // The E100 is appended only after every adjustment is attached. This places it ahead of all
      // E200 and E500 records in E001.
      objSped.Registro_0000.Registro_E001.Registros_E100.Add(objRegistroE100);

      // Faz os registros E200
      objSql = new StringBuilder();
      // This query lists the distinct destination states of outgoing substitution sales in the
      // period. It filters on status '4', movement type 'S', a positive substitution value and the
      // branch bound through @site.
      objSql.Append("SELECT DISTINCT fiou_deli_stat AS UF ");
      objSql.Append("FROM Fiscal_Document_Out_Item ");
      objSql.Append("INNER JOIN Fiscal_Document_Out ON fiot_fiou_fkey = fiou_pkey ");
      objSql.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
      objSql.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}'",
        dData_Inicio.ToString("yyyy-MM-dd 00:00:00"),
        dData_Final.ToString("yyyy-MM-dd 23:59:59"));
      objSql.Append("    AND fiou_stat = '4'");
      objSql.Append("    AND moty_tipo = 'S'");
      objSql.Append("    AND fiot_icms_valor_subst_trib > 0 ");
      objSql.Append("    AND fiou_site = @site ");

      // UNION adds the branch's own state and removes duplicates. For example, if the branch is in
      // MG and the sales list MG and SP, the result is MG and SP, with MG appearing once. If there
      // are no such sales at all, the list still holds MG.
      objSql.Append("UNION ");
      // The branch's state code is inserted as a quoted literal. The column name UF comes from the
      // first SELECT.
      objSql.AppendFormat("SELECT '{0}'", objFilialEspecifica.Endereco.Cidade.UF.Sigla);

      // This query runs through Carregar_DataSet_Filial so that the @site in the text is bound to
      // objFilialEspecifica.ID.
      objDataSet = Carregar_DataSet_Filial(objConexao, objSql.ToString(), objFilialEspecifica);
      foreach (DataRow objRow in objDataSet.Tables[0].Rows)
      {
        objSql = new StringBuilder();
        // An aggregate with no GROUP BY returns exactly one row, and ISNULL turns an empty sum
        // into 0. Every state in the list therefore yields one row, including the branch's own
        // state when it has no substitution sales.
        objSql.Append("SELECT ISNULL(SUM(fiot_icms_valor_subst_trib), 0) AS ICMS_ST ");
        objSql.Append("FROM Fiscal_Document_Out_Item ");
        objSql.Append("INNER JOIN Fiscal_Document_Out ON fiot_fiou_fkey = fiou_pkey ");
        objSql.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
        objSql.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}'",
          dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), 
          dData_Final.ToString("yyyy-MM-dd 23:59:59"));
        objSql.Append("    AND fiou_stat = '4'");
        objSql.Append("    AND moty_tipo = 'S'");
        objSql.Append("    AND fiot_icms_valor_subst_trib > 0");
        // The state code from the first query is inserted quoted. It narrows the same filters used
        // in the list query to one destination state.
        objSql.AppendFormat("    AND fiou_deli_stat = '{0}'", objRow["UF"]);
        objSql.Append("    AND fiou_site = @site");

        DataSet objDataSetST = Carregar_DataSet_Filial(objConexao, objSql.ToString(), objFilialEspecifica);
        // Because of the single-row aggregate, this condition holds for every state in the list.
        if (objDataSetST.Tables[0].Rows.Count > 0)
        {
          // The 0015 record with the branch's IE is added only for the branch's own state. UNION
          // keeps that state to one row, so this runs at most once per call.
          if (objRow["UF"].ToString() == objFilialEspecifica.Endereco.Cidade.UF.Sigla)
          {
            Registro_0015 objReg0015 = new Registro_0015();
            objReg0015.IE_ST = objFilialEspecifica.IE;
            objReg0015.UF_ST = objFilialEspecifica.Endereco.Cidade.UF.Sigla;
            objSped.Registro_0000.Registro_0001.Registros_0015.Add(objReg0015);
          }

          // Each listed state gets one E200 covering the whole period.
          Registro_E200 objRegistroE200 = new Registro_E200();
          objRegistroE200.DT_INI = dData_Inicio;
          objRegistroE200.DT_FIN = dData_Final;
          objRegistroE200.UF = objRow["UF"].ToString();

          objRegistroE200.Registro_E210.VL_SLD_CRED_ANT_ST = 0;
          objRegistroE200.Registro_E210.VL_DEVOL_ST = 0;
          objRegistroE200.Registro_E210.VL_RESSARC_ST = 0;
          objRegistroE200.Registro_E210.VL_OUT_CRED_ST = 0;
          objRegistroE200.Registro_E210.VL_AJ_CREDITOS_ST = 0;
          // The same summed value fills the retention, the debit balance and the amount to pay. A
          // state with substitution sales totalling 150 gets 150 in all three fields, and zero in
          // every credit, adjustment and deduction field.
          objRegistroE200.Registro_E210.VL_RETENÇAO_ST = Convert.ToDouble(objDataSetST.Tables[0].Rows[0]["ICMS_ST"]);
          objRegistroE200.Registro_E210.VL_OUT_DEB_ST = 0;
          objRegistroE200.Registro_E210.VL_AJ_DEBITOS_ST = 0;
          objRegistroE200.Registro_E210.VL_SLD_DEV_ANT_ST = Convert.ToDouble(objDataSetST.Tables[0].Rows[0]["ICMS_ST"]);
          objRegistroE200.Registro_E210.VL_DEDUÇÕES_ST = 0;
          objRegistroE200.Registro_E210.VL_ICMS_RECOL_ST = Convert.ToDouble(objDataSetST.Tables[0].Rows[0]["ICMS_ST"]);
          objRegistroE200.Registro_E210.VL_SLD_CRED_ST_TRANSPORTAR = 0;
          objRegistroE200.Registro_E210.DEB_ESP_ST = 0;

          objSql = new StringBuilder();
          objSql.Append("SELECT * ");
          objSql.Append("FROM SPED_Registro_E220 ");
          // This query keeps only the E220 adjustments in the period whose code begins with the
          // state code. With UF MG, only se220_saaic_id values starting with "MG" match.
          objSql.AppendFormat("WHERE se220_data_referencia BETWEEN '{0}' AND '{1}'",
            dData_Inicio.ToString("yyyy-MM-dd 00:00:00"),
            dData_Final.ToString("yyyy-MM-dd 23:59:59"));
          objSql.AppendFormat("    AND LEFT(se220_saaic_id, 2) = '{0}'", objRow["UF"].ToString());
          objDataSetAjustes = objConexao.Carregar_DataSet(objSql.ToString());

          // Each matching row becomes one E220, and its linked SPED_Registro_E240 rows become that
          // E220's children. An empty result leaves E210 without adjustments.
          foreach (DataRow objRowAjuste in objDataSetAjustes.Tables[0].Rows)
          {
            Registro_E220 objRegistroE220 = new Registro_E220();
            objRegistroE220.COD_AJ_APUR = objRowAjuste["se220_saaic_id"].ToString();
            objRegistroE220.DESCR_COMPL_AJ = objRowAjuste["se220_descricao_complementar"].ToString();
            objRegistroE220.VL_AJ_APUR = Convert.ToDouble(objRowAjuste["se220_valor"]);

            objSql = new StringBuilder();
            objSql.Append("SELECT * ");
            objSql.Append("FROM SPED_Registro_E240 ");
            // As with E113, the parent ID is written unquoted and must be numeric text.
            objSql.AppendFormat("WHERE se240_se220_id = {0}", objRowAjuste["se220_id"].ToString());
            objDataSetItens = objConexao.Carregar_DataSet(objSql.ToString());

            foreach (DataRow objRowItem in objDataSetItens.Tables[0].Rows)
            {
              Registro_E240 objRegistroE240 = new Registro_E240();
              // A non-empty se240_fiot_fkey selects an own-issued invoice item. Otherwise
              // se240_fiit_fkey selects a third-party item, and a NULL key counts as empty.
              if (objRowItem["se240_fiot_fkey"].ToString() != string.Empty)
              {
                clsNota_Fiscal_Propria_Item objItem = new clsNota_Fiscal_Propria_Item(null, objConexao);
                objItem.Pkey = objRowItem["se240_fiot_fkey"].ToString();
                if (objItem.Carregar())
                {
                  string sCodPart = null;
                  // The participant code follows the same rules and the same unbraced if/else
                  // pairing as on the E113 path.
                  if (objItem.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                    if (!bUsar_CNPJ_Cod_Participante)
                      sCodPart = "F" + objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Codigo;
                    else
                    {
                      if (objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Tipo_Pessoa == 
                        clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                        sCodPart = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Propria.Destinatario.
                          Fornecedor.CNPJ);
                      else sCodPart = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Propria.
                        Destinatario.Fornecedor.CPF);
                    }
                  else
                  {
                    if (!bUsar_CNPJ_Cod_Participante)
                      sCodPart = "C" + objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Codigo;
                    else
                    {
                      if (objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Tipo_Pessoa == 
                        clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                        sCodPart = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Propria.Destinatario.
                          Cliente.CNPJ);
                      else sCodPart = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Propria.Destinatario.Cliente.CPF);
                    }
                  }

                  objRegistroE240.COD_ITEM = objItem.Codigo;
                  objRegistroE240.COD_MOD = objItem.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                  objRegistroE240.COD_PART = sCodPart;
                  objRegistroE240.DT_DOC = objItem.Nota_Fiscal_Propria.Data_Emissao;
                  // As on the E113 path, Convert.ToInt32 throws when Numero is not numeric.
                  objRegistroE240.NUM_DOC = Convert.ToInt32(objItem.Nota_Fiscal_Propria.Numero);
                  objRegistroE240.SER = objItem.Nota_Fiscal_Propria.Serie_Fiscal.Serie;
                  objRegistroE240.SUB = string.Empty;
                  objRegistroE240.VL_AJ_ITEM = Convert.ToDouble(objRowItem["se240_valor"]);

                  if (objItem.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso != null && !string.IsNullOrWhiteSpace(objItem.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso))
                    objRegistroE240.CHV_DOCe = objItem.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                  else objRegistroE240.CHV_DOCe = string.Empty;

                  // On this path the item record is checked before the participant, unlike on the
                  // E113 path. The two lists are independent, so the order does not change what
                  // gets added.
                  if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(
                    objItem.Codigo))
                  {
                    Registro_0200 objRegistro0200 = new Registro_0200();

                    objRegistro0200.COD_ITEM = objItem.Codigo;
                    objRegistro0200.DESCR_ITEM = objItem.Descricao;
                    objRegistro0200.COD_BARRA = objItem.Produto.Codigo_GTIN;
                    objRegistro0200.COD_ANT_ITEM = string.Empty;
                    objRegistro0200.UNID_INV = objItem.Produto.Unidade_Medida.ID;
                    objRegistro0200.TIPO_ITEM = objItem.Produto.SPED_Tipo_Item.Tipo;
                    objRegistro0200.COD_NCM = objItem.Produto.NCM;
                    objRegistro0200.EX_IPI = string.Empty;
                    objRegistro0200.COD_GEN = Texto.Pegar_Esquerda(objItem.Produto.NCM, 2);
                    objRegistro0200.COD_LST = string.Empty;
                    objRegistro0200.ALIQ_ICMS = objItem.Produto.ICMS_Aliquota;
                    objRegistro0200.CEST = objItem.Produto.Codigo_CEST;

                    objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro0200);

                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objItem.Produto.Unidade_Medida.ID))
                    {
                      objSped.Registro_0000.Registro_0001.Registros_0190.Add(new Registro_0190(objItem.Produto.Unidade_Medida.ID,
                        objItem.Produto.Unidade_Medida.Nome));
                    }
                  }

                  // The participant check uses the same key as everywhere else, so participants
                  // already added while building E113 are not repeated here.
                  if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCodPart))
                  { // Inclui a pessoa
                    Registro_0150 objPessoa = new Registro_0150();

                    if (objItem.Nota_Fiscal_Propria.Destinatario.Eh_Cliente)
                    {
                      objPessoa.COD_PART = sCodPart;
                      objPessoa.NOME = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Razao_Social;
                      // A null city or country leaves COD_PAIS and COD_MUN empty, as on the other
                      // paths.
                      if (objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                      {
                        if (objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais != null)
                        {
                          objPessoa.COD_PAIS = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                        }
                        else
                        {
                          objPessoa.COD_PAIS = string.Empty;
                        }
                      }
                      else
                      {
                        objPessoa.COD_PAIS = string.Empty;
                      }
                      objPessoa.CNPJ = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ;
                      objPessoa.CPF = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.CPF;
                      objPessoa.IE = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.IE;
                      if (objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                      {
                        objPessoa.COD_MUN = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                      }
                      else
                      {
                        objPessoa.COD_MUN = string.Empty;
                      }
                      objPessoa.SUFRAMA = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.SUFRAMA;
                      objPessoa.END_ = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Logradouro;
                      objPessoa.NUM = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Numero;
                      objPessoa.COMPL = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Complemento;
                      objPessoa.BAIRRO = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Bairro;
                    }
                    else if (objItem.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                    {
                      objPessoa.COD_PART = sCodPart;
                      objPessoa.NOME = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.
                        Razao_Social;
                      if (objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.
                        Endereco_Comercial.Cidade != null)
                      {
                        if (objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.
                          Endereco_Comercial.Cidade.Pais != null)
                        {
                          objPessoa.COD_PAIS = objItem.Nota_Fiscal_Propria.Destinatario.
                            Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                        }
                        else
                        {
                          objPessoa.COD_PAIS = string.Empty;
                        }
                      }
                      else
                      {
                        objPessoa.COD_PAIS = string.Empty;
                      }
                      objPessoa.CNPJ = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ;
                      objPessoa.CPF = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF;
                      objPessoa.IE = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.IE;
                      if (objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.
                        Endereco_Comercial.Cidade != null)
                      {
                        objPessoa.COD_MUN = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.
                          Endereco_Comercial.Cidade.Codigo_IBGE;
                      }
                      else
                      {
                        objPessoa.COD_MUN = string.Empty;
                      }
                      objPessoa.SUFRAMA = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.
                        SUFRAMA;
                      objPessoa.END_ = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.
                        Endereco_Comercial.Logradouro;
                      objPessoa.NUM = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.
                        Endereco_Comercial.Numero;
                      objPessoa.COMPL = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.
                        Endereco_Comercial.Complemento;
                      objPessoa.BAIRRO = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.
                        Endereco_Comercial.Bairro;
                    }
                    // The participant is appended once per new code.
                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(objPessoa);
                  }
                }
                objItem = null;
              }
              else
              {
                // The third-party branch for E240 mirrors the E113 third-party branch, reading the
                // issuer and the invoice's own model, series and key.
                clsNota_Fiscal_Terceiros_Item objItem = new clsNota_Fiscal_Terceiros_Item(null, objConexao);
                objItem.Pkey = objRowItem["se240_fiit_fkey"].ToString();
                if (objItem.Carregar())
                {
                  string sCodPart = null;
                  if (objItem.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                    if (!bUsar_CNPJ_Cod_Participante)
                      sCodPart = "F" + objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Codigo;
                    else
                    {
                      if (objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Tipo_Pessoa == 
                        clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                        sCodPart = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Terceiros.Emitente.
                          Fornecedor.CNPJ);
                      else sCodPart = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Terceiros.Emitente.
                        Fornecedor.CPF);
                    }
                  else
                  {
                    if (!bUsar_CNPJ_Cod_Participante)
                      sCodPart = "C" + objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Codigo;
                    else
                    {
                      if (objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Tipo_Pessoa == 
                        clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                        sCodPart = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Terceiros.Emitente.
                          Cliente.CNPJ);
                      else sCodPart = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Terceiros.Emitente.
                        Cliente.CPF);
                    }
                  }

                  objRegistroE240.COD_ITEM = objItem.Codigo;
                  objRegistroE240.COD_MOD = objItem.Nota_Fiscal_Terceiros.Modelo.ID;
                  objRegistroE240.COD_PART = sCodPart;
                  objRegistroE240.DT_DOC = objItem.Nota_Fiscal_Terceiros.Data_Emissao;
                  // A non-numeric Numero on a third-party invoice makes Convert.ToInt32 throw.
                  objRegistroE240.NUM_DOC = Convert.ToInt32(objItem.Nota_Fiscal_Terceiros.
                    Numero);
                  objRegistroE240.SER = objItem.Nota_Fiscal_Terceiros.Serie;
                  objRegistroE240.SUB = string.Empty;
                  objRegistroE240.VL_AJ_ITEM = Convert.ToDouble(objRowItem["se240_valor"]);

                  // Here an empty literal is used where the other paths write string.Empty. Both
                  // are the same empty string.
                  if (objItem.Nota_Fiscal_Terceiros.Chave_Acesso != null && !string.IsNullOrWhiteSpace(objItem.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso))
                    objRegistroE240.CHV_DOCe = objItem.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                  else objRegistroE240.CHV_DOCe = "";

                  // Item and unit records follow the same deduplication rules as on the other
                  // paths.
                  if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(
                    objItem.Codigo))
                  {
                    Registro_0200 objRegistro0200 = new Registro_0200();

                    objRegistro0200.COD_ITEM = objItem.Codigo;
                    objRegistro0200.DESCR_ITEM = objItem.Descricao;
                    objRegistro0200.COD_BARRA = objItem.Produto.Codigo_GTIN;
                    objRegistro0200.COD_ANT_ITEM = string.Empty;
                    objRegistro0200.UNID_INV = objItem.Produto.Unidade_Medida.ID;
                    objRegistro0200.TIPO_ITEM = objItem.Produto.SPED_Tipo_Item.Tipo;
                    objRegistro0200.COD_NCM = objItem.Produto.NCM;
                    objRegistro0200.EX_IPI = string.Empty;
                    objRegistro0200.COD_GEN = Texto.Pegar_Esquerda(objItem.Produto.NCM, 2);
                    objRegistro0200.COD_LST = string.Empty;
                    objRegistro0200.ALIQ_ICMS = objItem.Produto.ICMS_Aliquota;
                    objRegistro0200.CEST = objItem.Produto.Codigo_CEST;

                    objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro0200);

                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objItem.Produto.Unidade_Medida.ID))
                    {
                      objSped.Registro_0000.Registro_0001.Registros_0190.Add(new Registro_0190(objItem.Produto.Unidade_Medida.ID,
                        objItem.Produto.Unidade_Medida.Nome));
                    }
                  }

                  // Issuer participants follow the same rules as on the other paths.
                  if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCodPart))
                  { // Inclui a pessoa
                    Registro_0150 objPessoa = new Registro_0150();

                    if (objItem.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                    {
                      objPessoa.COD_PART = sCodPart;
                      objPessoa.NOME = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Razao_Social;
                      if (objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                      {
                        if (objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais != null)
                        {
                          objPessoa.COD_PAIS = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                        }
                        else
                        {
                          objPessoa.COD_PAIS = string.Empty;
                        }
                      }
                      else
                      {
                        objPessoa.COD_PAIS = string.Empty;
                      }
                      objPessoa.CNPJ = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ;
                      objPessoa.CPF = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF;
                      objPessoa.IE = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.IE;
                      if (objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                      {
                        objPessoa.COD_MUN = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                      }
                      else
                      {
                        objPessoa.COD_MUN = string.Empty;
                      }
                      objPessoa.SUFRAMA = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.SUFRAMA;
                      objPessoa.END_ = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Logradouro;
                      objPessoa.NUM = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Numero;
                      objPessoa.COMPL = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Complemento;
                      objPessoa.BAIRRO = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Bairro;
                    }
                    else if (objItem.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                    {
                      objPessoa.COD_PART = sCodPart;
                      objPessoa.NOME = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.
                        Razao_Social;
                      if (objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.
                        Endereco_Comercial.Cidade != null)
                      {
                        if (objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.
                          Endereco_Comercial.Cidade.Pais != null)
                        {
                          objPessoa.COD_PAIS = objItem.Nota_Fiscal_Terceiros.Emitente.
                            Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                        }
                        else
                        {
                          objPessoa.COD_PAIS = string.Empty;
                        }
                      }
                      else
                      {
                        objPessoa.COD_PAIS = string.Empty;
                      }
                      objPessoa.CNPJ = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ;
                      objPessoa.CPF = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF;
                      objPessoa.IE = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.IE;
                      if (objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade != null)
                      {
                        objPessoa.COD_MUN = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                      }
                      else
                      {
                        objPessoa.COD_MUN = string.Empty;
                      }
                      objPessoa.SUFRAMA = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.
                        SUFRAMA;
                      objPessoa.END_ = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.
                        Endereco_Comercial.Logradouro;
                      objPessoa.NUM = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.
                        Endereco_Comercial.Numero;
                      objPessoa.COMPL = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.
                        Endereco_Comercial.Complemento;
                      objPessoa.BAIRRO = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.
                        Endereco_Comercial.Bairro;
                    }
                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(objPessoa);
                  }
                }
                objItem = null;
              }

              // Each child row produces one E240 attached to its E220.
              objRegistroE220.Registros_E240.Add(objRegistroE240);
            }           
            // The E220 joins E210 only after all its E240 lines are added.
            objRegistroE200.Registro_E210.Registros_E220.Add(objRegistroE220);
          }
          // The E200 is appended only after all its adjustments are attached, so E200 records
          // follow the E100 in E001 in state-list order.
          objSped.Registro_0000.Registro_E001.Registros_E200.Add(objRegistroE200);
        }
      }

      // Faz os registros E500
      Registro_E500 objRegistroE500 = new Registro_E500();
      // One E500 covers the period, and it is added whatever the two flags are.
      objRegistroE500.DT_INI = dData_Inicio;
      objRegistroE500.DT_FIN = dData_Final;

      // When the flag is false, no incoming IPI rows are read.
      if (bGerarEntradas)
      {
        objSql = new StringBuilder();
        objSql.Append("SELECT fiit_csti_fkey AS CST, fiit_clas_fkey AS CFOP, ");
        objSql.Append("    SUM(fiit_ipi_credito_valor_base) AS IPI_BC,");
        objSql.Append("    SUM(fiit_ipi_credito_valor) AS IPI_Valor ");
        // SELECT INTO in the first branch of a UNION creates #TEMP from the combined result. A
        // #TEMP that already exists in the session would make this statement fail.
        objSql.Append("INTO #TEMP ");
        objSql.Append("FROM Fiscal_Document_In_Item ");
        objSql.Append("INNER JOIN Fiscal_Document_In ON fiit_fiin_fkey = fiin_pkey ");
        objSql.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'",
          dData_Inicio.ToString("yyyy-MM-dd 00:00:00"),
          dData_Final.ToString("yyyy-MM-dd 23:59:59"));
        // Only incoming documents whose fiin_fimo_fkey is one of the four listed codes are summed.
        objSql.Append("    AND fiin_fimo_fkey IN ('1', '1B', '4', '55') ");
        // The branch ID is inserted as a quoted literal here, because this statement runs through
        // Executar_Sql rather than the @site helper.
        objSql.AppendFormat("    AND fiin_site = '{0}'", objFilialEspecifica.ID);
        objSql.Append("GROUP BY fiit_clas_fkey, fiit_csti_fkey");

        // The UNION adds outgoing documents with movement type 'E', status '4', series model '55'
        // and a document number. These are grouped the same way as the incoming rows.
        objSql.Append(" UNION ");
        objSql.Append("SELECT fiot_csti_fkey AS CST, fiot_clas_fkey AS CFOP, ");
        objSql.Append("    SUM(");
        objSql.Append("        CASE");
        // The IPI base is worked back from the tax and the rate, and rows with a zero rate add 0.
        // For example, an IPI of 50 at a rate of 10 gives 50 / 10 * 100 = 500.
        objSql.Append("            WHEN fiot_tax2_rate > 0 THEN fiot_ipi_valor / fiot_tax2_rate * 100");
        objSql.Append("            ELSE 0");
        objSql.Append("        END");
        objSql.Append("    ) AS IPI_BC,");
        objSql.Append("    SUM(fiot_ipi_valor) AS IPI_Valor ");
        objSql.Append("FROM Fiscal_Document_Out_Item ");
        objSql.Append("INNER JOIN Fiscal_Document_Out ON fiot_fiou_fkey = fiou_pkey ");
        objSql.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
        objSql.Append("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey ");
        objSql.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}'",
          dData_Inicio.ToString("yyyy-MM-dd 00:00:00"),
          dData_Final.ToString("yyyy-MM-dd 23:59:59"));
        objSql.Append("    AND moty_tipo = 'E' ");
        objSql.Append("    AND fiou_stat = '4' ");
        objSql.Append("    AND seri_modelo = '55' ");
        objSql.Append("    AND NOT fiou_docu_numb IS NULL");
        objSql.AppendFormat("    AND fiou_site = '{0}'", objFilialEspecifica.ID);
        objSql.Append("GROUP BY fiot_clas_fkey, fiot_csti_fkey");
        objConexao.Executar_Sql(objSql.ToString());

        objSql = new StringBuilder();
        // A CST and CFOP pair can appear once from each source, so this second grouping merges
        // them into one line. For example, bases of 500 and 300 for the same pair become 800.
        objSql.Append("SELECT CST, CFOP, SUM(IPI_BC) AS IPI_BC, SUM(IPI_VALOR) AS IPI_VALOR ");
        objSql.Append("FROM #TEMP ");
        objSql.Append("GROUP BY CST, CFOP");

        objDataSet = objConexao.Carregar_DataSet(objSql.ToString());
        // #TEMP is dropped right after its rows are loaded, so the next call can create it again.
        objConexao.Executar_Sql("DROP TABLE #TEMP");

        foreach (DataRow objRow in objDataSet.Tables[0].Rows)
        {
          Registro_E510 objRegistroE510 = new Registro_E510();
          objRegistroE510.CFOP = objRow["CFOP"].ToString();
          objRegistroE510.CST_IPI = objRow["CST"].ToString();
          objRegistroE510.VL_BC_IPI = Convert.ToDouble(objRow["IPI_BC"]);
          // The accounting value is filled with the same base as VL_BC_IPI.
          objRegistroE510.VL_CONT_IPI = Convert.ToDouble(objRow["IPI_BC"]);
          objRegistroE510.VL_IPI = Convert.ToDouble(objRow["IPI_Valor"]);
          objRegistroE500.Registros_E510.Add(objRegistroE510);
        }
      }

      // When the flag is false, no outgoing IPI rows are read. When both flags are set, incoming
      // and outgoing lines are appended side by side without being merged.
      if (bGerarSaidas)
      {
        objSql = new StringBuilder();
        objSql.Append("SELECT fiot_csti_fkey AS CST, fiot_clas_fkey, ");
        objSql.Append("    SUM(");
        objSql.Append("        CASE");
        objSql.Append("            WHEN fiot_tax2_rate > 0 THEN fiot_ipi_valor / fiot_tax2_rate * 100");
        objSql.Append("            ELSE 0");
        objSql.Append("        END");
        objSql.Append("    ) AS IPI_BC,");
        objSql.Append("    SUM(fiot_ipi_valor) AS IPI_Valor ");
        objSql.Append("FROM Fiscal_Document_Out_Item ");
        objSql.Append("INNER JOIN Fiscal_Document_Out ON fiot_fiou_fkey = fiou_pkey ");
        objSql.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
        objSql.Append("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey ");
        objSql.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}'",
          dData_Inicio.ToString("yyyy-MM-dd 00:00:00"),
          dData_Final.ToString("yyyy-MM-dd 23:59:59"));
        objSql.Append("    AND moty_tipo = 'S' ");
        objSql.Append("    AND fiou_stat = '4' ");
        objSql.Append("    AND NOT fiou_docu_numb IS NULL");
        objSql.Append("    AND seri_modelo = '55' ");
        // Items without a CST are left out of the IPI lines. The IPI base is computed the same way
        // as in the incoming query.
        objSql.Append("    AND NOT fiot_csti_fkey IS NULL");
        objSql.AppendFormat("    AND fiou_site = '{0}' ", objFilialEspecifica.ID);
        objSql.Append("GROUP BY fiot_clas_fkey, fiot_csti_fkey");

        objDataSet = objConexao.Carregar_DataSet(objSql.ToString());
        foreach (DataRow objRow in objDataSet.Tables[0].Rows)
        {
          Registro_E510 objRegistroE510 = new Registro_E510();
          objRegistroE510.CFOP = objRow["fiot_clas_fkey"].ToString();
          objRegistroE510.CST_IPI = objRow["CST"].ToString();
          objRegistroE510.VL_BC_IPI = Convert.ToDouble(objRow["IPI_BC"]);
          objRegistroE510.VL_CONT_IPI = Convert.ToDouble(objRow["IPI_BC"]);
          objRegistroE510.VL_IPI = Convert.ToDouble(objRow["IPI_Valor"]);
          objRegistroE500.Registros_E510.Add(objRegistroE510);
        }
      }

      // These ICMS locals are reused for IPI. They are set to zero again so the E520 formula
      // starts from zero regardless of anything above.
      dAjusteAnterior = 0;
      dOutrosCreditos = 0;
      dEstornoDebito = 0;
      double vl_sc_ipi = 0;

      objRegistroE500.Registro_E520.VL_SD_ANT_IPI = 0;
      objRegistroE500.Registro_E520.VL_DEB_IPI = dDebitos_IPI;
      objRegistroE500.Registro_E520.VL_CRED_IPI = dCreditos_IPI;
      objRegistroE500.Registro_E520.VL_OD_IPI = dEstornoDebito;
      objRegistroE500.Registro_E520.VL_OC_IPI = dOutrosCreditos;
      // With the extra terms at zero, the balance is IPI debits minus IPI credits. For example,
      // debits 300 and credits 500 give -200, while debits 500 and credits 300 give 200.
      vl_sc_ipi = dDebitos_IPI + dEstornoDebito - (dAjusteAnterior + dCreditos_IPI + dOutrosCreditos);

      // A negative balance becomes a credit with its sign flipped. The -200 example gives
      // VL_SC_IPI 200 and VL_SD_IPI 0.
      if (vl_sc_ipi < 0)
      {
        objRegistroE500.Registro_E520.VL_SC_IPI = vl_sc_ipi * -1;
        objRegistroE500.Registro_E520.VL_SD_IPI = 0;
      }
      else
      {
        objRegistroE500.Registro_E520.VL_SC_IPI = 0;
        // A balance of zero or more is the amount owed. The 200 example gives VL_SD_IPI 200, and a
        // balance of 0 gives zero in both fields.
        objRegistroE500.Registro_E520.VL_SD_IPI = vl_sc_ipi;
      }     

      // The E500 goes in last, after the E100 and every E200. It always carries the E520 balance,
      // even when neither flag added any E510 lines.
      objSped.Registro_0000.Registro_E001.Registros_E500.Add(objRegistroE500);
    }
  }
}
