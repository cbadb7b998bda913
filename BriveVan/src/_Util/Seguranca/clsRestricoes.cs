using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Idiomas;
using BriveVan.Objetos;

namespace BriveVan._Util.Seguranca
{
    /// <summary>
    /// Fila de restrições que uma tela verifica antes de uma ação: cada item diz a permissão exigida e a diretiva.
    /// Validar aprova o que o usuário logado já pode fazer; o que falta vai ao diálogo frmRestricoes, onde outro
    /// usuário com gerência autoriza. Uma autorização pelo diálogo fica registrada como evento de segurança.
    /// </summary>
    public class clsRestricoes
    {
        public enum eTipo_Informativo
        {
            Permissao_Acesso_Generico,
            Permissao_Acesso_Item_Menu_Principal,
            Permissao_Para_Criacao,
            Permissao_Para_Edicao,
            Permissao_Para_Exclusao,
            Permissao_Para_Adm_Acessos,
            Inclusao,
            Alteracao
        }

        private readonly List<clsRestricoes_Item> myItens = new List<clsRestricoes_Item>();

        /// <summary>Quantos itens a fila tem.</summary>
        public int Count => myItens.Count;

        /// <summary>
        /// Uma permissão pela diretiva: fica pendente até o usuário logado (ou outro, no diálogo) ter a diretiva.
        /// </summary>
        public void Adicionar(eTipo_Informativo Tipo, string sDiretiva)
        {
            Adicionar(Descrever(Tipo) + " (" + sDiretiva + ")", sDiretiva);
        }

        /// <summary>
        /// Uma permissão sem diretiva: com bPermite_Autorizacao false ela não pode ser autorizada.
        /// </summary>
        public void Adicionar(eTipo_Informativo Tipo, bool bPermite_Autorizacao)
        {
            Adicionar(Descrever(Tipo), bPermite_Autorizacao);
        }

        public void Adicionar(string sDescricao, string sDiretiva)
        {
            Adicionar(new clsRestricoes_Item { Descricao = sDescricao, Diretiva = sDiretiva, Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao });
        }

        public void Adicionar(string sDescricao, bool bPermite_Autorizacao)
        {
            Adicionar(new clsRestricoes_Item
            {
                Descricao = sDescricao,
                Situacao = bPermite_Autorizacao ? clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao : clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido
            });
        }

        public void Adicionar(List<clsRestricoes_Item> Itens)
        {
            foreach (clsRestricoes_Item objItem in Itens)
                Adicionar(objItem);
        }

        /// <summary>
        /// Os retornos da interceptação de fluxo: um alerta só é exibido, os outros pedem autorização ou impedem.
        /// </summary>
        public void Adicionar(List<clsInterceptacao_Fluxo_Eventos> Eventos)
        {
            foreach (clsInterceptacao_Fluxo_Eventos objEvento in Eventos)
            {
                clsRestricoes_Item objItem = new clsRestricoes_Item { Descricao = objEvento.Descricao, Diretiva = objEvento.Diretiva_Associada };

                if (objEvento.Tipo == clsInterceptacao_Fluxo_Eventos.eRestricao.Exibir_Alerta)
                    objItem.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado;
                else if (objEvento.Tipo == clsInterceptacao_Fluxo_Eventos.eRestricao.Aguardando_Autorizacao)
                    objItem.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao;

                Adicionar(objItem);
            }
        }

        /// <summary>
        /// Os campos que a validação da tela recusou: o campo que permite liberação pede autorização pela sua diretiva,
        /// os outros impedem.
        /// </summary>
        public void Adicionar(CALTARIXValidacao objValidacao)
        {
            foreach (Control objControle in objValidacao.CALTARIX_Pegar_Controles_Com_Erro())
            {
                CALTARIXValidacao.clsControle_Validado objCampo = objValidacao.CALTARIX_Pegar_Controle_Validado(objControle);

                Adicionar(new clsRestricoes_Item
                {
                    Descricao = objCampo.Mensagem_Erro_Validacao,
                    Diretiva = objCampo.ID_Diretiva,
                    Situacao = objCampo.Permite_Liberacao ? clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao : clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido
                });
            }
        }

        private void Adicionar(clsRestricoes_Item objItem)
        {
            objItem.ID = myItens.Count + 1;
            myItens.Add(objItem);
        }

        public bool Possui_Itens_Validados()
        {
            return myItens.Any(i => i.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado);
        }

        /// <summary>
        /// True quando todos os itens estão autorizados: os que o usuário logado tem direito são autorizados aqui, os
        /// outros vão ao diálogo de restrições (Cancel ou item não permitido: false).
        /// </summary>
        public bool Validar(string sDocumento, string sInfo_Chave, string sFonte, string sObservacoes = "", KeyValuePair<string, string>[] Observacoes_XML = null)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                foreach (clsRestricoes_Item objItem in myItens.Where(i => i.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao && !string.IsNullOrWhiteSpace(i.Diretiva)))
                {
                    if (Util.Seguranca.Possui_Acesso(objConexao, objItem.Diretiva))
                    {
                        objItem.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado;
                        objItem.Modo_Autorizacao = clsRestricoes_Item.eRestricoes_Item_Modo_Autorizacao.Local_Usuario_Logado;
                        objItem.Usuario_Autorizador_ID = Util.Logon.Usuario_Logado.ID;
                        objItem.Data_Hora_Autorizacao = objConexao.Pegar_Data_Servidor();
                    }
                }

                if (myItens.All(i => i.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado))
                    return true;

                using (frmRestricoes objForm = new frmRestricoes { Itens = myItens })
                {
                    objForm.Carregar(sDocumento, sObservacoes);
                    Util.Trabalho.Descansar();

                    if (objForm.ShowDialog() != DialogResult.OK)
                        return false;
                }

                Util.Seguranca.Registrar_Evento(objConexao, BriveVan.Objetos.Eventos.eEventos.Seguranca_Restricao_Autorizada, sFonte, sDocumento, sInfo_Chave, sObservacoes, myItens,
                                                Observacoes_XML ?? new KeyValuePair<string, string>[0]);
                return true;
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        private static string Descrever(eTipo_Informativo Tipo)
        {
            switch (Tipo)
            {
                case eTipo_Informativo.Permissao_Acesso_Generico: return Mensagens_Telas.clsRestricoes_Permissao_Acesso_Generico;
                case eTipo_Informativo.Permissao_Acesso_Item_Menu_Principal: return Mensagens_Telas.clsRestricoes_Permissao_Acesso_Item_Menu_Principal;
                case eTipo_Informativo.Permissao_Para_Criacao: return Mensagens_Telas.clsRestricoes_Permissao_Para_Criacao;
                case eTipo_Informativo.Permissao_Para_Edicao: return Mensagens_Telas.clsRestricoes_Permissao_Para_Edicao;
                case eTipo_Informativo.Permissao_Para_Exclusao: return Mensagens_Telas.clsRestricoes_Permissao_Para_Exclusao;
                case eTipo_Informativo.Permissao_Para_Adm_Acessos: return Mensagens_Telas.clsRestricoes_Permissao_Para_AdmAcessos;
                default: return Mensagens_Telas.clsRestricoes_Permissao_Desconhecida;
            }
        }
    }
}
