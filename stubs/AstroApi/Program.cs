// Stands in for the maker's sign-in service: users kept in memory, the mails it would send printed as their links.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var app = builder.Build();

var users = new Dictionary<string, User>(StringComparer.OrdinalIgnoreCase);
var gate = new object();

void Print(string line) { lock (gate) { Console.WriteLine(line); Console.Out.Flush(); } }
string Token() => Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
string Link(HttpRequest req, string path, string token) => $"{req.Scheme}://{req.Host}/{path}?token={token}";
User Find(string email) { lock (gate) return email != null && users.TryGetValue(email.Trim(), out var u) ? u : null; }

app.Lifetime.ApplicationStarted.Register(() => Print("AstroApi stand-in listening on " + string.Join(", ", app.Urls)));

app.MapPost("/users", (NewUser n, HttpRequest req) =>
{
    if (string.IsNullOrWhiteSpace(n.Email) || string.IsNullOrEmpty(n.Password))
        return Results.Text("email and password are required", statusCode: 400);
    var user = new User { Name = n.Name, Email = n.Email.Trim(), Password = n.Password, VerifyToken = Token() };
    lock (gate) { if (!users.TryAdd(user.Email, user)) return Results.Ok(new { data = false }); }
    Print($"mail to {user.Email}: verify at {Link(req, "verify", user.VerifyToken)}");
    return Results.Ok(new { data = true });
});

app.MapGet("/verify", (string token) =>
{
    User user;
    lock (gate) user = users.Values.FirstOrDefault(u => token != null && u.VerifyToken == token);
    if (user == null) return Results.Text("unknown verification link", statusCode: 404);
    lock (gate) user.Verified = true;
    return Results.Text($"{user.Email} is verified");
});

app.MapGet("/users/exists", (string email) => Results.Ok(new { data = Find(email) != null }));

app.MapPost("/password/check", (Credentials c) =>
{
    var user = Find(c.Email);
    return Results.Ok(new { error = user == null, data = user != null && user.Password == c.Password });
});

app.MapGet("/users", (string email) =>
{
    var user = Find(email);
    return user == null ? Results.Text($"no user {email}", statusCode: 404)
        : Results.Ok(new { data = new { name = user.Name, email = user.Email, verified = user.Verified } });
});

app.MapPost("/password/forgot", (Credentials c, HttpRequest req) =>
{
    var user = Find(c.Email);
    if (user == null) return Results.Ok(new { data = false });
    Print($"mail to {user.Email}: reset password at {Link(req, "reset", Token())}");
    return Results.Ok(new { data = true });
});

app.MapPost("/feedback", (FeedbackNote f) =>
{
    if (string.IsNullOrWhiteSpace(f.Feedback)) return Results.Text("feedback is empty", statusCode: 400);
    Print($"feedback from {(string.IsNullOrWhiteSpace(f.Email) ? "anonymous" : f.Email.Trim())}: {f.Feedback}");
    return Results.Ok(new { data = true });
});

app.Run();

class User { public string Name, Email, Password, VerifyToken; public bool Verified; }
record NewUser(string Name, string Email, string Password);
record Credentials(string Email, string Password);
record FeedbackNote(string Feedback, string Email);
