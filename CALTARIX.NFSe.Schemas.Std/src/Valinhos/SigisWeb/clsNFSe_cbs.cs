using System;

namespace CALTARIX.NFSe.Schemas.Std.Valinhos.SigisWeb
{
    /// <summary>
    /// Classe de NFSe na versão CBS vigente em 01/2026, vinda da Valinhos (SP).
    /// </summary>
    public class clsNFSe_cbs
    {
        /// <summary>
        /// Campo da NFSe: CNPJ ou CPF do Prestador dos serviços tomados.
        /// </summary>
        public string CNPJ_CPF_Prestador
        {
            get { return myCNPJ_CPF_Prestador; }
            set { myCNPJ_CPF_Prestador = value; }
        }

        /// <summary>
        /// Campo da NFSe: CNPJ ou CPF do Tomador do serviço.
        /// </summary>
        public string CNPJ_CPF_Destinatario
        {
            get { return myCNPJ_CPF_Destinatario; }
            set { myCNPJ_CPF_Destinatario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Tipo da pessoa do destinatário. F = Pessoa Física, J = Pessoa Jurídica, E = Exterior.
        /// </summary>
        public string Pessoa_Destinatario
        {
            get { return myPessoa_Destinatario; }
            set { myPessoa_Destinatario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Identificar se o tomador é exterior. Valores [0 = Não, 1 = Sim].
        /// </summary>
        public string Exterior_Dest
        {
            get { return myExterior_Dest; }
            set { myExterior_Dest = value; }
        }

        /// <summary>
        /// Campo da NFSe: Informe a inscrição Estadual do destinatário.
        /// </summary>
        public string IE_Destinatario
        {
            get { return myIE_Destinatario; }
            set { myIE_Destinatario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Informe a inscrição Municipal do destinatário.
        /// </summary>
        public string IM_Destinatario
        {
            get { return myIM_Destinatario; }
            set { myIM_Destinatario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Razão Social ou nome do destinatário.
        /// </summary>
        public string Razao_Social_Destinatario
        {
            get { return myRazao_Social_Destinatario; }
            set { myRazao_Social_Destinatario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Endereço do destinatário.
        /// </summary>
        public string Endereco_Destinatario
        {
            get { return myEndereco_Destinatario; }
            set { myEndereco_Destinatario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Número do Endereço do destinatário.
        /// </summary>
        public string Numero_Ende_Destinatario
        {
            get { return myNumero_Ende_Destinatario; }
            set { myNumero_Ende_Destinatario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Complemento do endereço do destinatário.
        /// </summary>
        public string Complemento_Ende_Destinatario
        {
            get { return myComplemento_Ende_Destinatario; }
            set { myComplemento_Ende_Destinatario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Bairro do destinatário.
        /// </summary>
        public string Bairro_Destinatario
        {
            get { return myBairro_Destinatario; }
            set { myBairro_Destinatario = value; }
        }

        /// <summary>
        /// Campo da NFSe: O CEP do destino da mercadoria, Número com 8 dígitos.
        /// </summary>
        public string CEP_Destinatario
        {
            get { return myCEP_Destinatario; }
            set { myCEP_Destinatario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Cidade referente ao endereço do destinatário.
        /// </summary>
        public string Cidade_Destinatario
        {
            get { return myCidade_Destinatario; }
            set { myCidade_Destinatario = value; }
        }

        /// <summary>
        /// Campo da NFSe: UF referente ao endereço do destinatário.
        /// </summary>
        public string UF_Destinatario
        {
            get { return myUF_Destinatario; }
            set { myUF_Destinatario = value; }
        }

        /// <summary>
        /// Campo da NFSe: País referente ao endereço do destinatário.
        /// </summary>
        public string Pais_Destinatario
        {
            get { return myPais_Destinatario; }
            set { myPais_Destinatario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo para informar o telefone do destinatário.
        /// </summary>
        public string Fone_Destinatario
        {
            get { return myFone_Destinatario; }
            set { myFone_Destinatario = value; }
        }

        /// <summary>
        /// Campo da NFSe: E-mail do destinatário
        /// </summary>
        public string Email_Destinatario
        {
            get { return myEmail_Destinatario; }
            set { myEmail_Destinatario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Valor da NFSe.
        /// </summary>
        public decimal Valor_NF
        {
            get { return myValor_NF; }
            set { myValor_NF = value; }
        }

        /// <summary>
        /// Campo da NFSe: Dedução para o cálculo do BC.
        /// </summary>
        public decimal Deducao
        {
            get { return myDeducao; }
            set { myDeducao = value; }
        }

        /// <summary>
        /// Campo da NFSe: Valor do serviço da NFSe.
        /// </summary>
        public decimal Valor_Servico
        {
            get { return myValor_Servico; }
            set { myValor_Servico = value; }
        }

        /// <summary>
        /// Campo da NFSe: Formas de pagamento à vista ou a prazo.
        /// OBS: Algumas cidades aceitam os dois por NFSe e outras apenas um.
        /// </summary>
        public string Forma_De_Pagamento
        {
            get { return myForma_De_Pagamento; }
            set { myForma_De_Pagamento = value; }
        }

        /// <summary>
        /// Campo da NFSe: Discriminação dos serviços prestados.
        /// </summary>
        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        /// <summary>
        /// Campo da NFSe: Refere-se ao código do serviço municipal.
        /// OBS: Valores permitidos para Valinhos: [01.09,02.09,106.03,1401.08,1401.09,1701.01,1701.08,1705.11,1705.12,1706.02,1718.01,1901.02,1901.09,2101.01,2102.01,2501.02,2501.03,2501.06].
        /// OBS: Para Valinhos é preciso passar 0 na frente [0101.04], caso o código tenha retornado sem ele.
        /// </summary>
        public string ID_Codigo_Servico
        {
            get { return myID_Codigo_Servico; }
            set { myID_Codigo_Servico = value; }
        }

        /// <summary>
        /// Campo da NFSe: Especifica se a NFSe está cancelada. Valores permitidos = [N = Não, S = Sim]. Obs: Como é apenas a primeira emissão, vai sempre enviar 'N'.
        /// </summary>
        public string Cancelada
        {
            get { return myCancelada; }
            set { myCancelada = value; }
        }

        /// <summary>
        /// Campo da NFSe: O ISSQN devido pelo tomador no município de prestação nos termos da LC 116/2003.  Valores permitidos = [N = Não, S = Sim].
        /// </summary>
        public string ISS_Retido
        {
            get { return myISS_Retido; }
            set { myISS_Retido = value; }
        }

        /// <summary>
        /// Campo da NFSe: Formato: 00.00
        /// </summary>
        public decimal Aliq_ISS
        {
            get { return myAliq_ISS; }
            set { myAliq_ISS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Valor de ISS recolhido referente à NFSe.
        /// </summary>
        public decimal Valor_ISS
        {
            get { return myValor_ISS; }
            set { myValor_ISS = value; }
        }

        /// <summary>
        /// Campo da NFSe: A numeração sequencial do RPS erá solicitada em todas as versões da NFSe da PMJVaulinhos.
        /// </summary>
        public string RPS
        {
            get { return myRPS; }
            set { myRPS = value; }
        }

        /// <summary>
        /// Campo da NFSe: A numeração da série RPS será solicitada em todas as versões da NFSe da PMJVaulinhos.
        /// </summary>
        public string Serie_RPS
        {
            get { return mySerie_RPS; }
            set { mySerie_RPS = value; }
        }

        /// <summary>
        /// Campo da NFSe: A data de emissão de cada RPS será solicitada em cada NFSe nas versões da PMJVaulinhos.
        /// </summary>
        public DateTime Data_Emissao
        {
            get { return myData_Emissao; }
            set { myData_Emissao = value; }
        }

        /// <summary>
        /// Campo da NFSe: Formado por 'Nome do Sistema + Versão'.
        /// OBS: Inicialmente será preenchido com o nome do sistema CPCNFSe.
        /// </summary>
        public string Sistema_Gerador
        {
            get { return mySistema_Gerador; }
            set { mySistema_Gerador = value; }
        }

        /// <summary>
        /// Campo da NFSe: Especifica o País do local da prestação do serviço.
        /// </summary>
        public string Pais_Local_Prest
        {
            get { return myPais_Local_Prest; }
            set { myPais_Local_Prest = value; }
        }

        /// <summary>
        /// Campo da NFSe: Especifica a cidade em que foi prestado o serviço.
        /// </summary>
        public string Cidade_Local_Prest
        {
            get { return myCidade_Local_Prest; }
            set { myCidade_Local_Prest = value; }
        }

        /// <summary>
        /// Campo da NFSe: Especifica o Estado em que foi prestado o serviço.
        /// </summary>
        public string UF_Local_Prest
        {
            get { return myUF_Local_Prest; }
            set { myUF_Local_Prest = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional. Formato: 1.0101.21.000
        /// </summary>
        public string Codigo_NBS
        {
            get { return myCodigo_NBS; }
            set { myCodigo_NBS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional.
        /// </summary>
        public string C_ClassTrib
        {
            get { return myC_ClassTrib; }
            set { myC_ClassTrib = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional.
        /// </summary>
        public string Ind_Op
        {
            get { return myInd_Op; }
            set { myInd_Op = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional.
        /// </summary>
        public string Exterior_Op
        {
            get { return myExterior_Op; }
            set { myExterior_Op = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional.
        /// </summary>
        public string UF_Local_Op
        {
            get { return myUF_Local_Op; }
            set { myUF_Local_Op = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional.
        /// </summary>
        public string Cidade_Local_Op
        {
            get { return myCidade_Local_Op; }
            set { myCidade_Local_Op = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional.
        /// </summary>
        public string Consumo_Pessoal
        {
            get { return myConsumo_Pessoal; }
            set { myConsumo_Pessoal = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional.
        /// </summary>
        public string N_Retencao_PisCofins
        {
            get { return myN_Retencao_PisCofins; }
            set { myN_Retencao_PisCofins = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional.
        /// </summary>
        public string Pessoa_Destinatario_CBSIBS
        {
            get { return myPessoa_Destinatario_CBSIBS; }
            set { myPessoa_Destinatario_CBSIBS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional.
        /// </summary>
        public string CNPJ_CPF_Destinatario_CBSIBS
        {
            get { return myCNPJ_CPF_Destinatario_CBSIBS; }
            set { myCNPJ_CPF_Destinatario_CBSIBS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional.
        /// </summary>
        public string IE_Destinatario_CBSIBS
        {
            get { return myIE_Destinatario_CBSIBS; }
            set { myIE_Destinatario_CBSIBS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional.
        /// </summary>
        public string IM_Destinatario_CBSIBS
        {
            get { return myIM_Destinatario_CBSIBS; }
            set { myIM_Destinatario_CBSIBS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional.
        /// </summary>
        public string Razao_Social_Destinatario_CBSIBS
        {
            get { return myRazao_Social_Destinatario_CBSIBS; }
            set { myRazao_Social_Destinatario_CBSIBS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional.
        /// </summary>
        public string Endereco_Destinatario_CBSIBS
        {
            get { return myEndereco_Destinatario_CBSIBS; }
            set { myEndereco_Destinatario_CBSIBS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional.
        /// </summary>
        public string Numero_Ende_Destinatario_CBSIBS
        {
            get { return myNumero_Ende_Destinatario_CBSIBS; }
            set { myNumero_Ende_Destinatario_CBSIBS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional.
        /// </summary>
        public string Complemento_Ende_Destinatario_CBSIBS
        {
            get { return myComplemento_Ende_Destinatario_CBSIBS; }
            set { myComplemento_Ende_Destinatario_CBSIBS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional.
        /// </summary>
        public string Bairro_Destinatario_CBSIBS
        {
            get { return myBairro_Destinatario_CBSIBS; }
            set { myBairro_Destinatario_CBSIBS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional.
        /// </summary>
        public string CEP_Destinatario_CBSIBS
        {
            get { return myCEP_Destinatario_CBSIBS; }
            set { myCEP_Destinatario_CBSIBS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional.
        /// </summary>
        public string Cidade_Destinatario_CBSIBS
        {
            get { return myCidade_Destinatario_CBSIBS; }
            set { myCidade_Destinatario_CBSIBS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional.
        /// </summary>
        public string UF_Destinatario_CBSIBS
        {
            get { return myUF_Destinatario_CBSIBS; }
            set { myUF_Destinatario_CBSIBS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional.
        /// </summary>
        public string Pais_Destinatario_CBSIBS
        {
            get { return myPais_Destinatario_CBSIBS; }
            set { myPais_Destinatario_CBSIBS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo opcional.
        /// </summary>
        public string Email_Destinatario_CBSIBS
        {
            get { return myEmail_Destinatario_CBSIBS; }
            set { myEmail_Destinatario_CBSIBS = value; }
        }

        /// <summary>
        /// Campo da NFSe: CNPJ ou CPF do Intermediário dos serviços prestados.
        /// </summary>
        public string CNPJ_CPF_Intermediario
        {
            get { return myCNPJ_CPF_Intermediario; }
            set { myCNPJ_CPF_Intermediario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Tipo da pessoa do Intermediário. F = Pessoa Física, J = Pessoa Jurídica, E = Exterior.
        /// </summary>
        public string Pessoa_Intermediario
        {
            get { return myPessoa_Intermediario; }
            set { myPessoa_Intermediario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Identificar se o Intermediário é exterior. Valores [0 = Não, 1 = Sim].
        /// </summary>
        public string Exterior_Intermediario
        {
            get { return myExterior_Intermediario; }
            set { myExterior_Intermediario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Informe a inscrição Estadual do Intermediário.
        /// </summary>
        public string IE_Intermediario
        {
            get { return myIE_Intermediario; }
            set { myIE_Intermediario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Informe a inscrição Municipal do Intermediário.
        /// </summary>
        public string IM_Intermediario
        {
            get { return myIM_Intermediario; }
            set { myIM_Intermediario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Razão Social ou nome do Intermediário.
        /// </summary>
        public string Razao_Social_Intermediario
        {
            get { return myRazao_Social_Intermediario; }
            set { myRazao_Social_Intermediario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Endereço do Intermediário.
        /// </summary>
        public string Endereco_Intermediario
        {
            get { return myEndereco_Intermediario; }
            set { myEndereco_Intermediario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Número do Endereço do Intermediário.
        /// </summary>
        public string Numero_Ende_Intermediario
        {
            get { return myNumero_Ende_Intermediario; }
            set { myNumero_Ende_Intermediario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Complemento do endereço do Intermediário.
        /// </summary>
        public string Complemento_Ende_Intermediario
        {
            get { return myComplemento_Ende_Intermediario; }
            set { myComplemento_Ende_Intermediario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Bairro do Intermediário referente ao endereço do Intermediário.
        /// </summary>
        public string Bairro_Intermediario
        {
            get { return myBairro_Intermediario; }
            set { myBairro_Intermediario = value; }
        }

        /// <summary>
        /// Campo da NFSe: O CEP do Intermediário, Número com 8 dígitos.
        /// </summary>
        public string CEP_Intermediario
        {
            get { return myCEP_Intermediario; }
            set { myCEP_Intermediario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Cidade referente ao endereço do Intermediário.
        /// </summary>
        public string Cidade_Intermediario
        {
            get { return myCidade_Intermediario; }
            set { myCidade_Intermediario = value; }
        }

        /// <summary>
        /// Campo da NFSe: UF referente ao endereço do Intermediário.
        /// </summary>
        public string UF_Intermediario
        {
            get { return myUF_Intermediario; }
            set { myUF_Intermediario = value; }
        }

        /// <summary>
        /// Campo da NFSe: País referente ao endereço do Intermediário.
        /// </summary>
        public string Pais_Intermediario
        {
            get { return myPais_Intermediario; }
            set { myPais_Intermediario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo para informar o telefone do Intermediário.
        /// </summary>
        public string Fone_Intermediario
        {
            get { return myFone_Intermediario; }
            set { myFone_Intermediario = value; }
        }

        /// <summary>
        /// Campo da NFSe: E-mail do Intermediário
        /// </summary>
        public string Email_Intermediario
        {
            get { return myEmail_Intermediario; }
            set { myEmail_Intermediario = value; }
        }

        /// <summary>
        /// Campo da NFSe: Informe a identificação ou denominação da obra.
        /// </summary>
        public string Nome_Obra
        {
            get { return myNome_Obra; }
            set { myNome_Obra = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo para informar o Cep da Obra.
        /// </summary>
        public string CEP_Obra
        {
            get { return myCEP_Obra; }
            set { myCEP_Obra = value; }
        }

        /// <summary>
        /// Campo da NFSe: Cidade referente ao endereço da Obra.
        /// </summary>
        public string Cidade_Obra
        {
            get { return myCidade_Obra; }
            set { myCidade_Obra = value; }
        }

        /// <summary>
        /// Campo da NFSe: Bairro referente ao endereço da Obra.
        /// </summary>
        public string Bairro_Obra
        {
            get { return myBairro_Obra; }
            set { myBairro_Obra = value; }
        }

        /// <summary>
        /// Campo da NFSe: Logradouro da Obra.
        /// </summary>
        public string Logradouro_Obra
        {
            get { return myLogradouro_Obra; }
            set { myLogradouro_Obra = value; }
        }

        /// <summary>
        /// Campo da NFSe: Número do Logradouro da Obra.
        /// </summary>
        public string Logradouro_Numero_Obra
        {
            get { return myLogradouro_Numero_Obra; }
            set { myLogradouro_Numero_Obra = value; }
        }

        /// <summary>
        /// Campo da NFSe: Complemento Logradouro da obra.
        /// </summary>
        public string Logradouro_Complemento_Obra
        {
            get { return myLogradouro_Complemento_Obra; }
            set { myLogradouro_Complemento_Obra = value; }
        }

        /// <summary>
        /// Campo da NFSe: Insc. Imobiliária Fiscal da Obra.
        /// </summary>
        public string Insc_Imobiliaria_Fiscal_Obra
        {
            get { return myInsc_Imobiliaria_Fiscal_Obra; }
            set { myInsc_Imobiliaria_Fiscal_Obra = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo para informar o CNO/INCRA.
        /// </summary>
        public string CNO_Obra
        {
            get { return myCNO_Obra; }
            set { myCNO_Obra = value; }
        }

        /// <summary>
        /// Campo da NFSe: Identificar se a Obra é Exterior. Valores [0 = Não, 1 = Sim] Caso seja exterior preencher endereço conforme descrição abaixo.
        /// </summary>
        public string Exterior_Obra
        {
            get { return myExterior_Obra; }
            set { myExterior_Obra = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo para informar a Cidade da Obra localizada no exterior.
        /// </summary>
        public string Cidade_Exterior_Obra
        {
            get { return myCidade_Exterior_Obra; }
            set { myCidade_Exterior_Obra = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo para informar o Estado ou Região da Obra localizada no exterior.
        /// </summary>
        public string Estado_Regiao_Exterior_Obra
        {
            get { return myEstado_Regiao_Exterior_Obra; }
            set { myEstado_Regiao_Exterior_Obra = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo para informar a identificação do evento.
        /// </summary>
        public string Identificacao_Evento
        {
            get { return myIdentificacao_Evento; }
            set { myIdentificacao_Evento = value; }
        }

        /// <summary>
        /// Campo da NFSe: Data do início do evento.
        /// </summary>
        public DateTime Data_Inicio_Evento
        {
            get { return myData_Inicio_Evento; }
            set { myData_Inicio_Evento = value; }
        }

        /// <summary>
        /// Campo da NFSe: Data do final do evento.
        /// </summary>
        public DateTime Data_Final_Evento
        {
            get { return myData_Final_Evento; }
            set { myData_Final_Evento = value; }
        }

        /// <summary>
        /// Campo da NFSe: Descrição do evento.
        /// </summary>
        public string Descricao_Evento
        {
            get { return myDescricao_Evento; }
            set { myDescricao_Evento = value; }
        }

        /// <summary>
        /// Campo da NFSe: CEP do evento.
        /// </summary>
        public string CEP_Evento
        {
            get { return myCEP_Evento; }
            set { myCEP_Evento = value; }
        }

        /// <summary>
        /// Campo da NFSe: Cidade do evento.
        /// </summary>
        public string Nome_Cidade_Evento
        {
            get { return myNome_Cidade_Evento; }
            set { myNome_Cidade_Evento = value; }
        }

        /// <summary>
        /// Campo da NFSe: UF do evento.
        /// </summary>
        public string UF_Evento
        {
            get { return myUF_Evento; }
            set { myUF_Evento = value; }
        }

        /// <summary>
        /// Campo da NFSe: Bairro do evento.
        /// </summary>
        public string Nome_Bairro_Evento
        {
            get { return myNome_Bairro_Evento; }
            set { myNome_Bairro_Evento = value; }
        }

        /// <summary>
        /// Campo da NFSe: Logradouro do evento.
        /// </summary>
        public string Logradouro_Evento
        {
            get { return myLogradouro_Evento; }
            set { myLogradouro_Evento = value; }
        }

        /// <summary>
        /// Campo da NFSe: Número do Logradouro do evento.
        /// </summary>
        public string Numero_Logradouro_Evento
        {
            get { return myNumero_Logradouro_Evento; }
            set { myNumero_Logradouro_Evento = value; }
        }

        /// <summary>
        /// Campo da NFSe: Complemento Logradouro do evento.
        /// </summary>
        public string Complemento_Evento
        {
            get { return myComplemento_Evento; }
            set { myComplemento_Evento = value; }
        }

        /// <summary>
        /// Campo da NFSe: Evento é Exterior. Valores [0 = Não, 1 = Sim].
        /// </summary>
        public string Exterior_Evento
        {
            get { return myExterior_Evento; }
            set { myExterior_Evento = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo para informar a Cidade do evento localizada no exterior.
        /// </summary>
        public string Cidade_Exterior_Evento
        {
            get { return myCidade_Exterior_Evento; }
            set { myCidade_Exterior_Evento = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo para informar o Estado ou Região do evento localizada no exterior.
        /// </summary>
        public string Estado_Regiao_Evento
        {
            get { return myEstado_Regiao_Evento; }
            set { myEstado_Regiao_Evento = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo informativo.
        /// </summary>
        public decimal BC_PIS
        {
            get { return myBC_PIS; }
            set { myBC_PIS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo informativo.
        /// </summary>
        public decimal Aliq_PIS
        {
            get { return myAliq_PIS; }
            set { myAliq_PIS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo informativo.
        /// </summary>
        public decimal Valor_PIS
        {
            get { return myValor_PIS; }
            set { myValor_PIS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo informativo.
        /// </summary>
        public decimal BC_COFINS
        {
            get { return myBC_COFINS; }
            set { myBC_COFINS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo informativo.
        /// </summary>
        public decimal Aliq_COFINS
        {
            get { return myAliq_COFINS; }
            set { myAliq_COFINS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo informativo.
        /// </summary>
        public decimal Valor_COFINS
        {
            get { return myValor_COFINS; }
            set { myValor_COFINS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo informativo.
        /// </summary>
        public decimal BC_CSLL
        {
            get { return myBC_CSLL; }
            set { myBC_CSLL = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo informativo.
        /// </summary>
        public decimal Aliq_CSLL
        {
            get { return myAliq_CSLL; }
            set { myAliq_CSLL = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo informativo.
        /// </summary>
        public decimal Valor_CSLL
        {
            get { return myValor_CSLL; }
            set { myValor_CSLL = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo informativo.
        /// </summary>
        public decimal BC_IRRF
        {
            get { return myBC_IRRF; }
            set { myBC_IRRF = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo informativo.
        /// </summary>
        public decimal Aliq_IRRF
        {
            get { return myAliq_IRRF; }
            set { myAliq_IRRF = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo informativo.
        /// </summary>
        public decimal Valor_IRRF
        {
            get { return myValor_IRRF; }
            set { myValor_IRRF = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo informativo.
        /// </summary>
        public decimal BC_INSS
        {
            get { return myBC_INSS; }
            set { myBC_INSS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo informativo.
        /// </summary>
        public decimal Aliq_INSS
        {
            get { return myAliq_INSS; }
            set { myAliq_INSS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo informativo.
        /// </summary>
        public decimal Valor_INSS
        {
            get { return myValor_INSS; }
            set { myValor_INSS = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo para informar se é no Exterior a prestação deste serviço.
        /// </summary>
        public string Exterior_Prestacao_Servico
        {
            get { return myExterior_Prestacao_Servico; }
            set { myExterior_Prestacao_Servico = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo para informar o número da NFS-e que será cancelada ou substituída.
        /// </summary>
        public string Numero_NF
        {
            get { return myNumero_NF; }
            set { myNumero_NF = value; }
        }

        /// <summary>
        /// Campo da NFSe: Campo para informar a série da NFS-e que será cancelada ou substituída.
        /// </summary>
        public string Serie_NF
        {
            get { return mySerie_NF; }
            set { mySerie_NF = value; }
        }

        // Private declarations
        #region "Private Declarations"

        private string myCNPJ_CPF_Prestador = string.Empty;
        private string myCNPJ_CPF_Destinatario = string.Empty;
        /// <summary>
        /// The person-type field uses letter codes (F, J, E) and starts empty, so no type is
        /// assumed. Setting "E" does not update Exterior_Dest; the two fields are kept in step by
        /// the caller.
        /// </summary>
        private string myPessoa_Destinatario = string.Empty;
        /// <summary>
        /// Exterior flags are stored as the strings "0" and "1", not as bool, and each starts at
        /// "0" (not abroad). A caller that sets "1" must also fill the matching address fields
        /// itself, because nothing here enforces that.
        /// </summary>
        private string myExterior_Dest = "0";
        private string myIE_Destinatario = string.Empty;
        private string myIM_Destinatario = string.Empty;
        private string myRazao_Social_Destinatario = string.Empty;
        private string myEndereco_Destinatario = string.Empty;
        private string myNumero_Ende_Destinatario = string.Empty;
        private string myComplemento_Ende_Destinatario = string.Empty;
        private string myBairro_Destinatario = string.Empty;
        /// <summary>
        /// Stored as a string so that leading zeros in the eight-digit CEP survive. The setter does
        /// not check the length.
        /// </summary>
        private string myCEP_Destinatario = string.Empty;
        private string myCidade_Destinatario = string.Empty;
        private string myUF_Destinatario = string.Empty;
        /// <summary>
        /// Only the recipient's country and the place of service default to "Brasil". The
        /// intermediary and CBS/IBS recipient countries start empty, so a foreign recipient must
        /// have this field overwritten explicitly.
        /// </summary>
        private string myPais_Destinatario = "Brasil";
        private string myFone_Destinatario = string.Empty;
        private string myEmail_Destinatario = string.Empty;
        /// <summary>
        /// Valor_NF, Deducao and Valor_Servico are independent fields. No property here derives one
        /// from the others, so the caller must keep them consistent before sending.
        /// </summary>
        private decimal myValor_NF = 0;
        private decimal myDeducao = 0;
        /// <summary>
        /// Starts at zero, so the deduction has no effect until a caller assigns one.
        /// </summary>
        private decimal myValor_Servico = 0;
        /// <summary>
        /// Starts empty. Whether one or both payment forms may appear depends on the city, and this
        /// setter does not check it.
        /// </summary>
        private string myForma_De_Pagamento = string.Empty;
        private string myDescricao = string.Empty;
        /// <summary>
        /// Stored exactly as given. Any leading zero the municipal code list requires must already
        /// be present, because this setter does not add one.
        /// </summary>
        private string myID_Codigo_Servico = string.Empty;
        /// <summary>
        /// Starts at "N" because this object describes a first emission. The S/N flags use letters
        /// while the exterior flags use "0"/"1", so the two kinds of flag are not interchangeable.
        /// </summary>
        private string myCancelada = "N";
        /// <summary>
        /// "N" means the tomador is not withholding ISSQN. Changing it to "S" does not recompute
        /// Valor_ISS or any other amount.
        /// </summary>
        private string myISS_Retido = "N";
        /// <summary>
        /// The documented 00.00 format applies only when the rate is written out. Here the rate is
        /// held as a decimal starting at zero, and Valor_ISS is not computed from it.
        /// </summary>
        private decimal myAliq_ISS = 0;
        /// <summary>
        /// Holds the ISS amount exactly as supplied. It is not recalculated when Aliq_ISS or
        /// Valor_Servico changes.
        /// </summary>
        private decimal myValor_ISS = 0;
        /// <summary>
        /// RPS, Serie_RPS and Data_Emissao are requested on every emission, yet RPS and Serie_RPS
        /// start empty. A caller must assign all three, because the defaults are not valid values.
        /// </summary>
        private string myRPS = string.Empty;
        private string mySerie_RPS = string.Empty;
        /// <summary>
        /// DateTime.MinValue marks the emission date as not yet set. The setter takes any value, so
        /// a caller that never assigns Data_Emissao hands this value on unchanged.
        /// </summary>
        private DateTime myData_Emissao = DateTime.MinValue;
        /// <summary>
        /// Starts empty, so the generating-system name must be set by the caller.
        /// </summary>
        private string mySistema_Gerador = string.Empty;
        /// <summary>
        /// Shares the "Brasil" default with Pais_Destinatario. Exterior_Prestacao_Servico is not
        /// tied to this field, so marking the service as abroad does not change it.
        /// </summary>
        private string myPais_Local_Prest = "Brasil";
        private string myCidade_Local_Prest = string.Empty;
        private string myUF_Local_Prest = string.Empty;
        private string myCodigo_NBS = string.Empty;
        private string myC_ClassTrib = string.Empty;
        /// <summary>
        /// Ind_Op and C_ClassTrib start empty rather than with a flag value, so their emptiness
        /// means "not informed".
        /// </summary>
        private string myInd_Op = string.Empty;
        /// <summary>
        /// The CBS/IBS operation flags Exterior_Op, Consumo_Pessoal and N_Retencao_PisCofins start
        /// at "0", while the other optional CBS/IBS fields start empty. Code that tests for "not
        /// informed" therefore has to treat these three differently.
        /// </summary>
        private string myExterior_Op = "0";
        private string myUF_Local_Op = string.Empty;
        private string myCidade_Local_Op = string.Empty;
        /// <summary>
        /// Defaults to "0" even though the field is documented as optional, so it always carries a
        /// value unless a caller clears it.
        /// </summary>
        private string myConsumo_Pessoal = "0";
        /// <summary>
        /// Same "0" default as Consumo_Pessoal. The withheld PIS/COFINS values further down are not
        /// linked to this flag.
        /// </summary>
        private string myN_Retencao_PisCofins = "0";
        /// <summary>
        /// This CBS/IBS recipient block duplicates the main recipient fields but starts fully
        /// empty, with no country default. Nothing here copies values from the main recipient
        /// fields into it.
        /// </summary>
        private string myPessoa_Destinatario_CBSIBS = string.Empty;
        private string myCNPJ_CPF_Destinatario_CBSIBS = string.Empty;
        private string myIE_Destinatario_CBSIBS = string.Empty;
        private string myIM_Destinatario_CBSIBS = string.Empty;
        private string myRazao_Social_Destinatario_CBSIBS = string.Empty;
        private string myEndereco_Destinatario_CBSIBS = string.Empty;
        private string myNumero_Ende_Destinatario_CBSIBS = string.Empty;
        private string myComplemento_Ende_Destinatario_CBSIBS = string.Empty;
        private string myBairro_Destinatario_CBSIBS = string.Empty;
        private string myCEP_Destinatario_CBSIBS = string.Empty;
        private string myCidade_Destinatario_CBSIBS = string.Empty;
        private string myUF_Destinatario_CBSIBS = string.Empty;
        private string myPais_Destinatario_CBSIBS = string.Empty;
        private string myEmail_Destinatario_CBSIBS = string.Empty;
        /// <summary>
        /// The intermediary fields default to empty and the intermediary flag defaults to "0". With
        /// these defaults an invoice carries no intermediary data until a caller fills the block.
        /// </summary>
        private string myCNPJ_CPF_Intermediario = string.Empty;
        /// <summary>
        /// Letter codes as in Pessoa_Destinatario. This field is independent of
        /// Exterior_Intermediario.
        /// </summary>
        private string myPessoa_Intermediario = string.Empty;
        /// <summary>
        /// Uses the same "0"/"1" convention as Exterior_Dest.
        /// </summary>
        private string myExterior_Intermediario = "0";
        private string myIE_Intermediario = string.Empty;
        private string myIM_Intermediario = string.Empty;
        private string myRazao_Social_Intermediario = string.Empty;
        private string myEndereco_Intermediario = string.Empty;
        private string myNumero_Ende_Intermediario = string.Empty;
        private string myComplemento_Ende_Intermediario = string.Empty;
        private string myBairro_Intermediario = string.Empty;
        /// <summary>
        /// Same CEP rule as CEP_Destinatario. No length or digit check is made here.
        /// </summary>
        private string myCEP_Intermediario = string.Empty;
        private string myCidade_Intermediario = string.Empty;
        private string myUF_Intermediario = string.Empty;
        /// <summary>
        /// Unlike Pais_Destinatario, this field has no "Brasil" default.
        /// </summary>
        private string myPais_Intermediario = string.Empty;
        private string myFone_Intermediario = string.Empty;
        private string myEmail_Intermediario = string.Empty;
        /// <summary>
        /// The construction-site fields all start empty. An invoice that is not tied to a
        /// construction site can leave them untouched.
        /// </summary>
        private string myNome_Obra = string.Empty;
        private string myCEP_Obra = string.Empty;
        private string myCidade_Obra = string.Empty;
        private string myBairro_Obra = string.Empty;
        private string myLogradouro_Obra = string.Empty;
        private string myLogradouro_Numero_Obra = string.Empty;
        private string myLogradouro_Complemento_Obra = string.Empty;
        private string myInsc_Imobiliaria_Fiscal_Obra = string.Empty;
        private string myCNO_Obra = string.Empty;
        /// <summary>
        /// When this flag is "1", Cidade_Exterior_Obra and Estado_Regiao_Exterior_Obra are meant to
        /// describe the site instead of the domestic address fields. Those three fields are not
        /// checked against each other here.
        /// </summary>
        private string myExterior_Obra = "0";
        private string myCidade_Exterior_Obra = string.Empty;
        private string myEstado_Regiao_Exterior_Obra = string.Empty;
        private string myIdentificacao_Evento = string.Empty;
        /// <summary>
        /// The event start and end dates share the same not-yet-set default, DateTime.MinValue.
        /// Nothing here checks that the start falls on or before the end, so both dates must be set
        /// together by whoever fills an event.
        /// </summary>
        private DateTime myData_Inicio_Evento = DateTime.MinValue;
        /// <summary>
        /// This default equals the start date's default, so an invoice with no event has two equal
        /// dates rather than an empty range.
        /// </summary>
        private DateTime myData_Final_Evento = DateTime.MinValue;
        private string myDescricao_Evento = string.Empty;
        private string myCEP_Evento = string.Empty;
        private string myNome_Cidade_Evento = string.Empty;
        private string myUF_Evento = string.Empty;
        private string myNome_Bairro_Evento = string.Empty;
        private string myLogradouro_Evento = string.Empty;
        private string myNumero_Logradouro_Evento = string.Empty;
        private string myComplemento_Evento = string.Empty;
        /// <summary>
        /// Same convention as Exterior_Obra. "1" pairs with Cidade_Exterior_Evento and
        /// Estado_Regiao_Evento.
        /// </summary>
        private string myExterior_Evento = "0";
        private string myCidade_Exterior_Evento = string.Empty;
        private string myEstado_Regiao_Evento = string.Empty;
        /// <summary>
        /// The PIS, COFINS, CSLL, IRRF and INSS groups are each a base, a rate and an amount, and
        /// all start at zero. None of the amounts is computed from its base and rate, so a caller
        /// that changes one of them must update the others itself.
        /// </summary>
        private decimal myBC_PIS = 0;
        private decimal myAliq_PIS = 0;
        private decimal myValor_PIS = 0;
        private decimal myBC_COFINS = 0;
        private decimal myAliq_COFINS = 0;
        private decimal myValor_COFINS = 0;
        private decimal myBC_CSLL = 0;
        private decimal myAliq_CSLL = 0;
        private decimal myValor_CSLL = 0;
        private decimal myBC_IRRF = 0;
        private decimal myAliq_IRRF = 0;
        private decimal myValor_IRRF = 0;
        private decimal myBC_INSS = 0;
        private decimal myAliq_INSS = 0;
        private decimal myValor_INSS = 0;
        /// <summary>
        /// Starts at "0" and follows the same exterior-flag convention, independent of
        /// Pais_Local_Prest.
        /// </summary>
        private string myExterior_Prestacao_Servico = "0";
        /// <summary>
        /// Numero_NF and Serie_NF identify an invoice that will be cancelled or replaced. Both stay
        /// empty on a first emission, which matches Cancelada defaulting to "N".
        /// </summary>
        private string myNumero_NF = string.Empty;
        private string mySerie_NF = string.Empty;

        #endregion /Private Declarations
    }
}
