// Stand-in for InsERT's ZestManLib type library (the "zestawienia własne" plug-in interfaces of InsERT GT),
// which can't be had here: only the members the plug-in uses. Not part of the product.
namespace ZestManLib
{
	public interface IZestawienieComDane
	{
		object Connection { get; }
		string PersonelIdentyfikator { get; }
		int MagazynId { get; }
		int Program { get; }
		string WersjaBazyDanych { get; }
	}

	public interface IZestawienieWlasne
	{
		string Nazwa { get; }
		string Opis { get; }
		int Programy { get; }
		void Wykonaj(IZestawienieComDane pZestawienieComDane);
	}
}
