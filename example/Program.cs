namespace Vector.ITE.ApplicationReusables.Example { static class Program { static void Main(string[] args) { } } }
