/*
 * Checks that MaterialFactory keeps one material per shader name, throws ArgumentException for an
 * unknown shader, and builds fresh materials after Dispose.
 */
using System;
using UnityEngine;
using UnityEngine.PostProcessing;
using Xunit;

// The Unity stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MaterialFactoryTests
{
    [Fact]
    public void GetCachesOneMaterialPerShaderUntilDispose()
    {
        var shader = new Shader("Hidden/Post FX/Bloom");
        var factory = new MaterialFactory();

        var material = factory.Get("Hidden/Post FX/Bloom");
        // The material name takes the last path segment of the shader name.
        Assert.Equal("PostFX - Bloom", material.name);
        Assert.Same(shader, material.shader);
        Assert.Same(material, factory.Get("Hidden/Post FX/Bloom"));

        Assert.Throws<ArgumentException>(() => factory.Get("Hidden/Post FX/Missing"));
        // Creating the shader afterwards lets the same name succeed, so the earlier failure was
        // not cached.
        new Shader("Hidden/Post FX/Missing");
        Assert.Equal("PostFX - Missing", factory.Get("Hidden/Post FX/Missing").name);

        factory.Dispose();
        // A destroyed Unity object converts to false.
        Assert.False(material);
        Assert.NotSame(material, factory.Get("Hidden/Post FX/Bloom"));
    }
}
