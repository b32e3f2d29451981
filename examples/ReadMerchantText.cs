/*
 * Prints, one per line, each string MerchantText.Read returns for the command-line arguments.
 */
#:project ../src/PandaCrucible.ClientData.csproj
foreach (var text in PandaCrucible.ClientData.MerchantText.Read(args[0], args[1], uint.Parse(args[2])))
    Console.WriteLine(text);
