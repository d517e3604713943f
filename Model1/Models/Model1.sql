CREATE TABLE IF NOT EXISTS "users" (
  "id" serial PRIMARY KEY,
  "username" text NOT NULL,
  "password" text NOT NULL,
  "User_qx" int4,
  "Sex" text,
  "Email" text,
  "User_img" text
);
CREATE TABLE IF NOT EXISTS "guestbook" (
  "gb_id" serial PRIMARY KEY,
  "user_id" int4 NOT NULL REFERENCES "users" ("id"),
  "G_content" text NOT NULL,
  "G_Time" timestamp,
  "G_Title" text,
  "G_HF_Content" text
);
