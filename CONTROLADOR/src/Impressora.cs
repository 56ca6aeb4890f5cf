namespace CONTROLADOR
{
	// Impressora escolhida para o relatório (só usada como tipo de campo em ConfigEnsaio)
	public class Impressora
	{
	}
}
