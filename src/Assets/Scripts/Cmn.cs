using UnityEngine;

// マウスフラグの添字
public enum g_mouseH { MOUSE1DOWN = 0, MOUSE1DRAG = 1 }

// 共通処理(座標変換・カメラ・遷移メッシュ・サウンド・テクスチャ・セーブ)
// デザイン座標は 640x1136、原点左上、y下向き
public static class Cmn
{
	public class RenderTextureTBL
	{
		public string name;
		public RenderTexture texture;
	}

	// 入力(Main.Updateが毎フレーム設定)
	public static float mouse_x, mouse_y;
	public static float mouse_x2, mouse_y2;		// 前フレームの位置
	public static float[] move_wh = new float[2];	// 移動量 [0]=x [1]=y(上向き)
	public static int[] mouse_flg = new int[2];		// g_mouseH

	// 画面
	public static float screen_h = 1136f;
	public static float screen_ratio_w2, screen_ratio_h2;	// デザイン1に対する画面px
	public static Vector3 S2Wposition;
	public static float SK2GameObjectMX, SK2GameObjectMY;	// 全Objectの移動量

	// カメラ・レンダーテクスチャ
	static Camera camera1;
	public static Camera camera2, camera3, camera4;
	public static RenderTextureTBL[] renderTextureTBL = new RenderTextureTBL[3];	// [0]遷移前 [1]遷移後 [2]camera4

	// 遷移メッシュ 0..5、エフェクトメッシュ 6
	static MeshRenderer[] mesh_obj = new MeshRenderer[7];
	public static float mesh_effect_01_alpha, mesh_effect_01_scale;
	public static int mesh_effect_01_sortingOrder;

	// フォント
	public static Font[] font_tex = new Font[4];
	public static Material[] font_mat = new Material[4];

	// サウンド BGM 0..2、SE Sound_SE_Add + 0..79
	public static int Sound_SE_Add = 3;
	static AudioSource[] sound_src = new AudioSource[Sound_SE_Add + 80];
	static string[] sound_path = new string[Sound_SE_Add + 80];

	// 画像のパス (ファイル名の先頭 -> フォルダ)
	public static string[] Fpath_TBL = { "Images/" };
	public static string[] Fpath_Fname_TBL = { "" };

	public static void Init()
	{
		int i;
		// Design pixels to screen pixels per axis. A 1280x2272 screen gives 2.0 for both, while
		// other aspects give different x and y ratios.
		screen_ratio_w2 = Screen.width / 640f;
		screen_ratio_h2 = Screen.height / 1136f;

		camera1 = CameraNew("Main Camera");
		camera1.gameObject.tag = "MainCamera";
		camera2 = CameraNew("camera2");
		camera2.enabled = false;
		camera3 = CameraNew("camera3");
		camera3.enabled = false;
		camera4 = CameraNew("camera4");

		for (i = 0; i < renderTextureTBL.Length; i++)
		{
			renderTextureTBL[i] = new RenderTextureTBL();
			renderTextureTBL[i].name = string.Empty;
			renderTextureTBL[i].texture = new RenderTexture(640, 1136, 24);
		}
		renderTexture_camera_reset(camera4);

		// 画面全体(640x1136 = 6.4x11.36)の四角、中心が原点
		Mesh quad = new Mesh();
		quad.vertices = new Vector3[] { new Vector3(-3.2f, -5.68f, 0), new Vector3(3.2f, -5.68f, 0), new Vector3(-3.2f, 5.68f, 0), new Vector3(3.2f, 5.68f, 0) };
		quad.uv = new Vector2[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1), new Vector2(1, 1) };
		quad.triangles = new int[] { 0, 2, 1, 2, 3, 1 };
		for (i = 0; i < mesh_obj.Length; i++)
		{
			mesh_obj[i] = new GameObject(i < 6 ? "mesh_" + i : "mesh_effect_01").AddComponent<MeshRenderer>();
			mesh_obj[i].gameObject.AddComponent<MeshFilter>().mesh = quad;
			// One material per renderer, so color and texture changes on one mesh leave the others
			// as they are.
			mesh_obj[i].material = new Material(Shader.Find("Sprites/Default"));		// 色(_Color)とアルファが効く
			mesh_obj[i].enabled = false;
		}
		// The effect mesh always shows what camera4 draws into slot 2.
		mesh_obj[6].material.mainTexture = renderTextureTBL[2].texture;

		string[] font_name = { "Arial", "Arial", "Arial", "Verdana" };
		for (i = 0; i < font_tex.Length; i++)
		{
			// A font missing from Resources leaves null here, and the next line throws.
			font_tex[i] = Resources.Load<Font>(font_name[i]);
			font_mat[i] = font_tex[i].material;
		}

		GameObject snd = new GameObject("Sound");
		// Slots 0..2 are BGM and 3..82 are SE, all as AudioSources on one GameObject.
		for (i = 0; i < sound_src.Length; i++)
		{
			sound_src[i] = snd.AddComponent<AudioSource>();
		}
	}

	// 正射影カメラ(pixelsPerUnit 100 でテクスチャ1px = 画面 h2 px)
	static Camera CameraNew(string name)
	{
		Camera cam = new GameObject(name).AddComponent<Camera>();
		cam.orthographic = true;
		// This is half the 1136 design height at 100 px per unit, so the 11.36-unit quad spans the
		// full view height.
		cam.orthographicSize = 568f / 100f;
		cam.transform.position = new Vector3(0, 0, -10);
		return cam;
	}

	// 矩形内なら1
	public static int rect_check_wh(float x, float y, float w, float h, float px, float py)
	{
		if (x <= px && px <= x + w && y <= py && py <= y + h) return 1;
		return 0;
	}

	// 画面座標 -> ワールド座標
	public static void S2W_change(float sx, float sy)
	{
		// The camera sits at z -10, so depth 10 puts the point on the z 0 plane the meshes use.
		S2Wposition = camera1.ScreenToWorldPoint(new Vector3(sx, sy, 10));
	}

	public static void ObjectMove(int dx, int dy)
	{
		SK2GameObjectMX = dx;
		SK2GameObjectMY = dy;
	}

	// rectは左上原点(CGImage)なのでUnityの左下原点に変換
	public static Sprite Texture2Sprite(Texture2D tex, Rect rect, float px, float py)
	{
		// Flips y. With texture height 1024, rect y 100 and height 50 become y 874.
		Rect r = new Rect(rect.x, tex.height - rect.y - rect.height, rect.width, rect.height);
		// px and py are a normalized pivot. 100 px per unit matches the cameras.
		return Sprite.Create(tex, r, new Vector2(px, py), 100f);
	}

	// ---------- カメラ・レンダーテクスチャ ----------
	public static int renderTexture_find(string name)
	{
		for (int i = 0; i < renderTextureTBL.Length; i++)
		{
			if (renderTextureTBL[i].name == name) return i;
		}
		// No match also returns 0, the same as a match in slot 0.
		return 0;
	}

	public static void renderTexture_camera_on(Camera cam, RenderTexture tex)
	{
		cam.targetTexture = tex;
		cam.enabled = true;
	}

	// 描画を止める(テクスチャの内容はメッシュが表示し続ける)
	public static void renderTexture_camera_off(Camera cam)
	{
		cam.enabled = false;
	}

	// エフェクト用の描画先に戻して停止
	public static void renderTexture_camera_reset(Camera cam)
	{
		cam.targetTexture = renderTextureTBL[2].texture;
		cam.enabled = false;
	}

	// デザイン座標の移動量分カメラを動かす
	public static void CameraMove(Camera cam, int dx, int dy)
	{
		// u is world units per screen pixel. With Screen.height 2272 it is 0.005, so dx 10 at
		// ratio 2.0 moves 0.1. y is negated because design y points down.
		float u = camera1.orthographicSize / (Screen.height / 2f);
		Vector3 p = cam.transform.position;
		cam.transform.position = new Vector3(p.x + dx * screen_ratio_w2 * u, p.y - dy * screen_ratio_h2 * u, p.z);
	}

	public static void CameraReset(Camera cam)
	{
		cam.transform.position = camera1.transform.position;
	}

	// ---------- 遷移メッシュ ----------
	public static void mesh_on(int mesh, int texIdx, float x, float y, float z)
	{
		MeshRenderer mr = mesh_obj[mesh];
		mr.material.mainTexture = renderTextureTBL[texIdx].texture;
		// Color, scale and rotation are reset so a previous transition's values don't carry over.
		mr.material.color = new Color(1, 1, 1, 1);
		mr.transform.localScale = new Vector3(1, 1, 1);
		mr.transform.eulerAngles = new Vector3(0, 0, 0);
		// The cast truncates, so 2.9 sorts as 2.
		mr.sortingOrder = (int)z;		// 大きいほど手前
		mesh_move(mesh, x, y, 0);
		mr.enabled = true;
	}

	public static void mesh_off(int mesh)
	{
		mesh_obj[mesh].enabled = false;
	}

	// デザイン座標へ移動(zは未使用)
	public static void mesh_move(int mesh, float x, float y, float z)
	{
		// Converts design to screen pixels with y flipped. y 0 maps to the top edge, and (320,
		// 568) to the screen center.
		S2W_change(x * screen_ratio_w2, (screen_h - y) * screen_ratio_h2);
		mesh_obj[mesh].transform.position = S2Wposition;
	}

	public static void mesh_rotate(int mesh, float rx, float ry, float rz)
	{
		mesh_obj[mesh].transform.eulerAngles = new Vector3(rx, ry, rz);
	}

	public static void mesh_scale(int mesh, float sx, float sy, float sz)
	{
		mesh_obj[mesh].transform.localScale = new Vector3(sx, sy, sz);
	}

	// 毎フレームの色の増減
	public static void mesh_color(int mesh, float dr, float dg, float db, float da)
	{
		// Adds to the current color on every call. Nothing clamps it, so the caller must stop
		// before alpha leaves 0..1.
		Color c = mesh_obj[mesh].material.color;
		c.r += dr;
		c.g += dg;
		c.b += db;
		c.a += da;
		mesh_obj[mesh].material.color = c;
	}

	public static void mesh_effect_01_off(int mesh)
	{
		mesh_off(mesh);
	}

	// ---------- サウンド ----------
	// 同じパスなら読み直さない
	public static void loadSound(string path, int slot)
	{
		if (sound_path[slot] == path) return;
		sound_path[slot] = path;
		sound_src[slot].clip = Resources.Load<AudioClip>(path);
	}

	public static void playBgm(int slot, int loop)
	{
		sound_src[slot].loop = (loop == 1);
		sound_src[slot].Play();
	}

	public static void playSound(int slot, int loop)
	{
		// PlayOneShot lets repeated calls overlap instead of restarting the clip.
		sound_src[slot].PlayOneShot(sound_src[slot].clip);
	}

	public static void stopBgm(int slot)
	{
		sound_src[slot].Stop();
	}

	public static void gainBgm(int slot, float vol)
	{
		sound_src[slot].volume = vol;
	}

	// BGMのON/OFFを反映
	public static void soundCheck()
	{
		// With sound on there is nothing to do. With it off, only the BGM slots below Sound_SE_Add
		// are stopped, and SE slots keep playing.
		if (GameMain.Common_Sound_Mode) return;
		for (int i = 0; i < Sound_SE_Add; i++)
		{
			sound_src[i].Stop();
		}
	}

	// ---------- テクスチャ ----------
	public static string FindPathGet(string[] path_tbl, string[] fname_tbl, string name)
	{
		for (int i = 0; i < fname_tbl.Length; i++)
		{
			// The two tables are parallel. The first matching prefix wins, and with no match the
			// name is returned unchanged.
			if (name.StartsWith(fname_tbl[i])) return path_tbl[i] + name;
		}
		return name;
	}

	public static Texture2D loadTexture(string path)
	{
		return Resources.Load<Texture2D>(path);
	}

	// パスからファイル名(拡張子付き)
	public static string FnameGet(string path)
	{
		// With no '/', the index is -1, so the whole string is returned.
		return path.Substring(path.LastIndexOf('/') + 1);
	}

	// ---------- セーブデータ ----------
	// 配列は1つのキーにカンマ区切りで保存
	public static int[] GetIntArray(string key, int count)
	{
		int[] ret = new int[count];
		// A missing key gives count zeros. Fewer stored values leave the tail at 0, extra ones are
		// ignored, and a non-number makes int.Parse throw.
		if (!PlayerPrefs.HasKey(key)) return ret;
		string[] s = PlayerPrefs.GetString(key).Split(',');
		for (int i = 0; i < count && i < s.Length; i++)
		{
			ret[i] = int.Parse(s[i]);
		}
		return ret;
	}

	public static void SetIntArray(string key, int[] values)
	{
		PlayerPrefs.SetString(key, string.Join(",", values));
	}

	public static long GetLong(string key)
	{
		// PlayerPrefs has no long type, so the value is kept as a string. A missing key reads as
		// 0.
		if (!PlayerPrefs.HasKey(key)) return 0;
		return long.Parse(PlayerPrefs.GetString(key));
	}

	public static void SetLong(string key, long value)
	{
		PlayerPrefs.SetString(key, value.ToString());
	}

	// ---------- 文字列 ----------
	// 半角英数記号 -> 全角
	public static string Ascii2Zen(string str)
	{
		char[] c = str.ToCharArray();
		for (int i = 0; i < c.Length; i++)
		{
			// U+0020 has no fullwidth form at +0xFEE0, so space maps to U+3000. Other printable
			// ASCII shifts into U+FF01..U+FF5E, so 'A' 0x41 becomes 0xFF21.
			if (c[i] == ' ') c[i] = '\u3000';
			else if (0x21 <= c[i] && c[i] <= 0x7E) c[i] = (char)(c[i] + 0xFEE0);
		}
		return new string(c);
	}
}
