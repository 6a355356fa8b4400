using UnityEngine;
using Xunit;
using static Scenes;
using static UnityEngine.Engine;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTests
{
    protected SceneTests(string scene)
    {
        Register();
        UnityEngine.SceneManagement.SceneManager.LoadScene(scene);
    }
}

public class ResumoTests() : SceneTests("Resumo")
{
    [Fact]
    public void Walk()
    {
        SpriteRenderer sprite = jogador.GetComponent<SpriteRenderer>();
        Input.axes["Horizontal"] = -0.5f;
        Frames(1);
        Assert.Equal((new Vector2(-5, 0), true, 0.5f), (Velocity(jogador), sprite.flipX, Animator(jogador, "Andando")));
        Input.axes["Horizontal"] = 1;
        Frames(1);
        Assert.False(sprite.flipX);
    }

    [Fact]
    public void JumpOnlyFromTheGround()
    {
        Touch(jogador, "OnCollisionEnter2D", ground);
        Touch(jogador, "OnCollisionExit2D", ground);
        Touch(jogador, "OnCollisionEnter2D", box);
        Input.pressed.Add(KeyCode.Space);
        Frames(1);
        Assert.Null(Animator(jogador, "Pulou"));
        Touch(jogador, "OnCollisionEnter2D", ground);
        Input.pressed.Add(KeyCode.Space);
        Frames(1);
        Assert.Equal((30f, true), (Velocity(jogador).y, Animator(jogador, "Pulou")));
    }

    [Fact]
    public void AttackHitsWithinTwoUnitsUntilDestroyed()
    {
        inimigo.transform.position = new Vector3(2.1f, 0, 0);
        Input.pressed.Add(0);
        Frames(4);
        Assert.Equal((1, 2, true, true), (box.HP, inimigo.HP, IsRed(box), Animator(jogador, "Ataque")));
        Frames(3);
        Assert.False(IsRed(box));
        box.Apanhou();
        Assert.False(box);
    }

    [Fact]
    public void InimigoWalksAndRecoils()
    {
        inimigo.Apanhou();
        Frames(9);
        Assert.Equal(1, Velocity(inimigo).x);
        Frames(3);
        Assert.Equal(-1, Velocity(inimigo).x);
    }

    [Theory, InlineData(1, -5), InlineData(-1, 5)]
    public void KnockbackByTouchOrTrigger(float enemyX, float thrownX)
    {
        inimigo.transform.position = new Vector3(enemyX, 0, 0);
        Touch(jogador, "OnCollisionEnter2D", inimigo);
        Input.axes["Horizontal"] = 1;
        Frames(1);
        Assert.Equal((new Vector2(thrownX, 5), true), (Velocity(jogador), IsRed(jogador)));
        Frames(5);
        Assert.Equal((new Vector2(10, 5), false), (Velocity(jogador), IsRed(jogador)));
        TriggerDamage trigger = Add<TriggerDamage>(0);
        trigger.player = jogador;
        Touch(trigger, "OnCollisionEnter2D", inimigo);
        Frames(1);
        Assert.Equal(new Vector2(thrownX, 5), Velocity(jogador));
    }
}

public class TilemapTests() : SceneTests("Tilemap")
{
    [Theory, InlineData(0, 1, 0f), InlineData(0, -1, 1f), InlineData(1, 0, 2f), InlineData(-1, 0, 3f), InlineData(0, 0, null)]
    public void WalkInFourDirections(float x, float y, object direcao)
    {
        (Input.axes["Horizontal"], Input.axes["Vertical"]) = (x, y);
        Frames(1);
        Assert.Equal((new Vector2(x * 10, y * 10), direcao, direcao != null), (Velocity(walker), Animator(walker, "Direção"), Animator(walker, "Andando")));
    }
}

public class RunnerTests() : SceneTests("Runner")
{
    [Fact]
    public void CameraEases()
    {
        runner.enabled = false;
        follow.transform.position = new Vector3(10, 0, 0);
        Frames(1);
        Assert.InRange(follow.transform.position.x, 2, 9);
        Frames(15);
        Assert.Equal((0, -10), (MathF.Round(follow.transform.position.x), MathF.Round(follow.transform.position.z)));
    }

    [Fact]
    public void RunAndClick()
    {
        Input.pressed.Add(0);
        Frames(1);
        runner.gameObject.SendMessage("Update");
        Frames(2);
        Assert.Equal(new Vector2(10, -85), Velocity(runner));
    }

    [Fact]
    public void FlyWhileHeld()
    {
        player.gameObject.SendMessage("OnMouseDown");
        Frames(3);
        player.gameObject.SendMessage("OnMouseUp");
        Frames(2);
        Assert.Equal(3, Velocity(player).y);
    }

    [Theory, InlineData(false, true, TimerFormats.Whole, 3, "0"), InlineData(false, true, TimerFormats.TenthDecimal, 3, "0.3"), InlineData(false, true, TimerFormats.HundrethsDecimal, 3, "0.30")]
    [InlineData(false, false, TimerFormats.Whole, 0.2f, "0.2"), InlineData(true, false, TimerFormats.Whole, -0.2f, "-0.2")]
    public void TimerCountsUntilItsLimit(bool countDown, bool hasFormat, TimerFormats format, float limit, string text)
    {
        (timer.countDown, timer.hasFormat, timer.format, timer.timerLimit) = (countDown, hasFormat, format, limit);
        Frames(3);
        bool stopped = text == limit.ToString();
        Assert.Equal((text, stopped, !stopped, stopped), (timer.timerText.text, timer.timerText.color == Color.red, timer.enabled, timer.gameOver.activeSelf));
    }

    [Fact]
    public void CoinsAddASecond()
    {
        Frames(1);
        GameObject coin = timer.findCoins[0];
        timer.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>(0));
        timer.gameObject.SendMessage("OnTriggerEnter2D", coin.GetComponent<Collider2D>());
        Assert.Equal((2, false, 1.1f), (timer.findCoins.Length, (bool)coin, timer.currentTime));
    }

    [Fact]
    public void PlayAgain()
    {
        Timer first = timer;
        timer.ResetScene();
        Assert.Equal((false, true), ((bool)first, (bool)timer));
    }
}
