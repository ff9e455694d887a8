// Stand-in for the MyVote web API, a server this project cannot have: the app's routes, data in memory.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using MyVote.Common.Models;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace MyVote.Api
{
    public static class Program
    {
        public static void Main()
        {
            Build("http://localhost:5080").Run();
        }

        public static WebApplication Build(string url)
        {
            var app = WebApplication.Create();
            app.Urls.Add(url);
            var users = new ConcurrentDictionary<string, NewUserRequest>();
            var passwords = new ConcurrentDictionary<string, string>();
            var tokens = new ConcurrentDictionary<string, string>();
            var countries = new[]
            {
                new Country { Id = 1, Name = "Colombia", Cities = new List<City> { new City { Id = 1, Name = "Medellín" }, new City { Id = 2, Name = "Bogotá" } } },
                new Country { Id = 2, Name = "Peru", Cities = new List<City> { new City { Id = 3, Name = "Lima" } } }
            };
            var events = new[]
            {
                new EventVote { Id = 1, Name = "Mayor", Description = "Choose the mayor.", StartDate = DateTime.Today.AddDays(-1), EndDate = DateTime.Today.AddDays(30) },
                new EventVote { Id = 2, Name = "Council", Description = "Choose the council's head.", StartDate = DateTime.Today.AddDays(-30), EndDate = DateTime.Today.AddDays(-2) }
            };
            string User(HttpRequest request)
            {
                var header = request.Headers.Authorization.ToString().Split(' ');
                return header.Length == 2 && header[0].ToLower() == "bearer" && tokens.TryGetValue(header[1], out var email) ? email : null;
            }

            IResult Fail(string message) => Results.Text(message, statusCode: 400);

            app.MapPost("/api/Account", (NewUserRequest request) =>
            {
                var password = request.Password;
                request.Password = null;
                if (!users.TryAdd(request.UserName, request))
                {
                    return Fail($"The email {request.UserName} is already registered.");
                }

                passwords[request.UserName] = password;
                return Results.Ok();
            });
            app.MapPost("/api/Account/CreateToken", (TokenRequest request) =>
            {
                if (!passwords.TryGetValue(request.Username, out var password) || password != request.Password)
                {
                    return Fail("Wrong email or password.");
                }

                var token = Guid.NewGuid().ToString("N");
                tokens[token] = request.Username;
                return Results.Ok(new TokenResponse { Token = token });
            });
            app.MapGet("/api/Account/{email}", (string email, HttpRequest request) =>
                User(request) == null ? Results.Unauthorized() : users.TryGetValue(email, out var user) ? Results.Ok(user) : Results.NotFound());
            app.MapGet("/api/Countries", () => countries);
            app.MapGet("/api/Events", (HttpRequest request) => User(request) == null ? Results.Unauthorized() : Results.Ok(events));
            return app;
        }
    }
}
