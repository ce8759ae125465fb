using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// ogólne informacje o zestawie są kontrolowane przez poniższy 
// zbiór atrybutów. Aby zmienić informacje powiązane z zestawem,
// należy zmodyfikować wartości tych atrybutów.

[assembly: AssemblyTitle("PrzeksięgowanieKosztow_COM")]

// Ustawienie właściwości ComVisible ustawia wartość false powoduje, że typy w tym zestawie są niewidoczne 
// dla obiektów modelu COM. Gdy występuje dostęp do typów w tym zestawie z poziomu modelu COM, należy ustawić
// właściwość ComVisible atrybutu dla danego typu wartości true.
[assembly: ComVisible(false)]

// Poniższy identyfikator GUID jest przeznaczony dla identyfikatora ID biblioteki typów, gdy ten projekt jest widoczny dla modelu COM
[assembly: Guid("41be7405-faa0-406c-a8a1-fcff2f56285c")]

// Informacje o wersji zestawu składają się z następujących czterech wartości:
//
//      Wersja główna
//      Wersja pomocnicza 
//      Numer kompilacji
//      Poprawka

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
