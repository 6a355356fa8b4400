// The start: does Unity's part. It builds the scenes, runs frames, feeds input and collisions, prints each step.
using UnityEngine;
using UnityEngine.SceneManagement;
using static Scenes;
using static UnityEngine.Engine;

void Show(string step, Component thing, string more) => Console.WriteLine($"{step}: at {thing.transform.position}, velocity {Velocity(thing)}; {more}");

Register();
SceneManager.LoadScene("Resumo");
Touch(jogador, "OnCollisionEnter2D", ground);
Input.axes["Horizontal"] = -1;
Input.pressed.Add(KeyCode.Space);
Input.pressed.Add(0);
Frames(3);
Show("Resumo: walk left, jump, attack", jogador, $"flipX {jogador.GetComponent<SpriteRenderer>().flipX}, Andando {Animator(jogador, "Andando")}, box HP {box.HP} red {IsRed(box)}");
Input.axes["Horizontal"] = 0;
Frames(30);
Touch(jogador, "OnCollisionEnter2D", inimigo);
Frames(2);
Show("the inimigo touches", jogador, $"red {IsRed(jogador)}");

SceneManager.LoadScene("Tilemap");
foreach ((float x, float y) in new[] { (0f, 1f), (0f, -1f), (1f, 0f), (-1f, 0f), (0f, 0f) })
{
    (Input.axes["Horizontal"], Input.axes["Vertical"]) = (x, y);
    Frames(2);
    Show($"Tilemap, axes {x}, {y}", walker, $"Direção {Animator(walker, "Direção")}, Andando {Animator(walker, "Andando")}");
}

SceneManager.LoadScene("Runner");
Frames(6);
timer.gameObject.SendMessage("OnTriggerEnter2D", timer.findCoins[0].GetComponent<Collider2D>());
Input.pressed.Add(0);
player.gameObject.SendMessage("OnMouseDown");
Frames(3);
player.gameObject.SendMessage("OnMouseUp");
Show("Runner: coin, click", runner, $"timer {timer.timerText.text}, camera at {follow.transform.position}, player held {Velocity(player).y}");
Frames(30);
Console.Write($"game over {timer.gameOver.activeSelf}, timer {timer.timerText.text}; ");
timer.ResetScene();
Frames(1);
Console.WriteLine($"play again: game over {timer.gameOver.activeSelf}, timer {timer.timerText.text}");

// The scenes as Unity would hold them, and the host's steps; the tests use them too.
public static class Scenes
{
    public static Collider2D ground;
    public static Jogador jogador;
    public static Destrutivel box;
    public static Inimigo inimigo;
    public static Controle4Lados walker;
    public static Mecanica runner;
    public static Timer timer;
    public static Player player;
    public static CameraFollow follow;

    public static void Register()
    {
        SceneManager.scenes["Resumo"] = () =>
        {
            ground = Add<Collider2D>(0);
            jogador = Add<Jogador>(0);
            (jogador.kBForce, jogador.kBTime) = (5, 0.3f);
            box = Add<Destrutivel>(-1.5f);
            inimigo = Add<Inimigo>(5, "Inimigo");
        };
        SceneManager.scenes["Tilemap"] = () => walker = Add<Controle4Lados>(0);
        SceneManager.scenes["Runner"] = () =>
        {
            timer = Add<Timer>(0);
            runner = timer.gameObject.AddComponent<Mecanica>();
            timer.timerText = timer.gameObject.AddComponent<TMPro.TextMeshProUGUI>();
            (timer.gameOver, timer.cena, timer.hasLimit, timer.timerLimit) = (new GameObject(), "Runner", true, 3);
            timer.gameOver.SetActive(false);
            Add<Collider2D>(5, "Coin");
            Add<Collider2D>(15, "Coin");
            player = new GameObject().AddComponent<Player>();
            follow = new GameObject().AddComponent<CameraFollow>();
            follow.target = runner.transform;
        };
    }

    public static T Add<T>(float x, string tag = null) where T : Component, new()
    {
        GameObject thing = new GameObject { tag = tag };
        thing.transform.position = new Vector3(x, 0, 0);
        thing.AddComponent<Collider2D>();
        thing.AddComponent<Rigidbody2D>();
        thing.AddComponent<SpriteRenderer>();
        thing.AddComponent<Animator>();
        return thing.AddComponent<T>();
    }

    // a collision, as Unity's physics sends it
    public static void Touch(Component target, string message, Component other)
    {
        target.gameObject.SendMessage(message, new Collision2D { collider = other.GetComponent<Collider2D>() });
    }

    public static Vector2 Velocity(Component thing) => thing.GetComponent<Rigidbody2D>().velocity;
    public static object Animator(Component thing, string name) => thing.GetComponent<Animator>().parameters.GetValueOrDefault(name);
    public static bool IsRed(Component thing) => thing.GetComponent<SpriteRenderer>().color == Color.red;
}
