// Stand-in for the Aliyun OCR and SMS services: serves them on 127.0.0.1 until stopped.
// dotnet run --project stubs/AliyunServer -- --port 5080 --key-id ID --key-secret SECRET
string Arg(string name) => args[Array.IndexOf(args, name) + 1];

using var server = new AliyunServer.AliyunServer(Arg("--key-id"), Arg("--key-secret"));
server.Start(int.Parse(Arg("--port")));
Console.WriteLine($"Serving on http://127.0.0.1:{Arg("--port")}/");
Thread.Sleep(Timeout.Infinite);
