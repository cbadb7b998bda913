/*
 * Holds fixed Portuguese descriptions of seven document phases: processing, waiting for signers,
 * waiting for signatures, finished, archived, cancelled and editing. The texts are plain const
 * strings, and nothing here calls the API.
 */
namespace CALTARIX.D4Sign
{
    public static class Util
    {
        public const string cntDescricao_Fase_1_Processando = @"Processando: São exibidos ao criar um envio em lote ou formulário de power form. Indica que a plataforma está processando as informações preenchidas.";

        public const string cntDescricao_Fase_2_Aguardando_Signatarios = @"Aguardando Signatários: O documento foi enviado para a plataforma, que agora aguarda o cadastro dos signatários e observadores.";
        public const string cntDescricao_Fase_3_Aguardando_Assinaturas = @"Aguardando Assinaturas: O documento foi enviado para os signatários realizarem a assinatura.";
        public const string cntDescricao_Fase_4_Finalizado = @"Finalizado: O documento foi assinado por todos os signatários.";
        /// <summary>
        /// The five-year retention period appears only in this text; no code here computes or
        /// checks it.
        /// </summary>
        public const string cntDescricao_Fase_5_Arquivado = @"Arquivado: Os documentos permanecem disponíveis na plataforma por um prazo de 5 anos. O status <Arquivado> indica que o prazo de 5 anos expirou e o documento não estará mais disponível para visualização.";
        public const string cntDescricao_Fase_6_Cancelado = @"Cancelado: O documento foi cancelado e não prosseguirá no fluxo.";
        public const string cntDescricao_Fase_7_Processando = @"Editando: São exibidos ao editar um formulário de power form. Indica que a plataforma está processando as informações preenchidas.";
    }
}
