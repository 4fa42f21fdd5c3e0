// Does the Unity player's part: builds the scene and plays a frame for each line of held keys.
using System;
using System.Linq;
using UnityEngine;

// Wires one inactive bullet template, with an inactive explosion, into an enemy 40 units up and a
// player with four cameras; each input line then replaces the held keys, runs one frame and prints
// each active object's name and position.
var bulletPrefab = new GameObject("Bullet", typeof(Rigidbody), typeof(Bullet)).GetComponent<Bullet>();
bulletPrefab.explosion = new GameObject("Explosion");
bulletPrefab.gameObject.SetActive(false);
bulletPrefab.explosion.SetActive(false);

var enemy = new GameObject("Enemy", typeof(Rigidbody), typeof(Enemy));
enemy.transform.position = new Vector3(0, 40, 0);
enemy.GetComponent<Enemy>().bulletPrefab = bulletPrefab;

var player = new GameObject("Player", typeof(Rigidbody), typeof(Player)).GetComponent<Player>();
player.bulletPrefab = bulletPrefab;
for (int i = 0; i < 4; i++)
    player.cameras.Add(new GameObject("Camera" + i, typeof(Camera)).GetComponent<Camera>());

string line;
// Testing isPlaying first lets Quit stop the loop before another line is read.
while (Application.isPlaying && (line = Console.ReadLine()) != null)
{
    Input.held = new(line.Split(' '));
    GameObject.Frame();
    Console.WriteLine(string.Join(" ", GameObject.scene.Select(g => g.name + g.transform.position)));
}
